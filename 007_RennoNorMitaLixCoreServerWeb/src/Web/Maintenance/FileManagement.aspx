<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="FileManagement.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.FileManagement" EnableEventValidation="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <asp:UpdatePanel ID="UpdatePanel11" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:LinkButton ID="lbtnAdd" runat="server" CssClass="button" Text="<%$ Resources:Messages, FileManagement_UploadFile %>" OnClick="lbtnAdd_Click" />
                <asp:LinkButton ID="lbtnDelete" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="lbtnDelete_Click" />
                <asp:LinkButton ID="lbtnDel" runat="server" CssClass="Hidden" OnClick="lbtnSureDelete_Click" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <uc:SearchControl ID="SearchCtrl" runat="server" />
                <a href="#" class="button" onclick="toggleAdvSearch();return false;"><asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" /></a>
                <uc:ExportToCsv ID="ExportToCsv1" runat="server" />
            </div>
            <div id="advanceSearch" class="advanceSearch Hidden">
                <asp:LinkButton ID="LbtnAdvanceClose" runat="server" CssClass="closeLink" Text="x" OnClick="Search_Click" />
                <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, FileManagement_FileName %>" />
                <asp:TextBox ID="txtSearchFileName" runat="server" />
                <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, FileManagement_Type %>" />
                <asp:DropDownList ID="ddlFileType" runat="server" />
                <asp:Label ID="Label111" runat="server" Text="<%$ Resources:Messages, FileManagement_Status %>" />
                <asp:DropDownList ID="ddlStatus" runat="server" />
                <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, FileManagement_MD5 %>" />
                <asp:TextBox ID="txtMD5" runat="server" />
                <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, FileManagement_UpLoadTime %>" />
                <asp:TextBox ID="TxtFTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:TextBox ID="TxtTTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
                <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            </div>
            <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid fileGrid" AutoGenerateColumns="false" AllowSorting="true"
                OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                        <ItemTemplate><input type="checkbox" id="item" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, FileManagement_UpLoadTime %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, FileManagement_Type %>" SortExpression="Kind">
                        <ItemTemplate><asp:Label ID="lblType" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="FileName" SortExpression="FileName" HeaderText="<%$ Resources:Messages, FileManagement_FileName %>" ItemStyle-CssClass="fileName" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, FileManagement_Size %>" SortExpression="Length">
                        <ItemTemplate><asp:Label ID="lblSize" runat="server" CssClass="fileSize" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="MD5" SortExpression="MD5" HeaderText="<%$ Resources:Messages, FileManagement_MD5 %>" ItemStyle-CssClass="fileMD5" />
                    <asp:BoundField DataField="Creator" SortExpression="Creator" HeaderText="<%$ Resources:Messages, FileManagement_Creator %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, FileManagement_Devices %>">
                        <ItemTemplate><asp:LinkButton ID="lblDevices" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, FileManagement_Status %>" SortExpression="Locked">
                        <ItemTemplate><asp:Label ID="lblStatus" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField DataField="Note" SortExpression="Note" HeaderText="<%$ Resources:Messages, FileManagement_Note %>" ItemStyle-CssClass="fileNote" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="lbtnEditFile" runat="server" CssClass="editFile" Text="<%$ Resources:Messages, Global_Edit %>"
                                OnClientClick='<%# string.Format("stopPP(arguments[0]);DoPostBack(\"{0}\",\"{1}\");return false;", lbtnEidtFile.ClientID, Eval("FileId")) %>' />
                            <asp:LinkButton ID="lbtnDeleteFile" runat="server" CssClass="deleteFile" Text="<%$ Resources:Messages, Global_Delete %>" OnClick="lbtnDeleteFile_Click" />
                            <asp:LinkButton ID="lbtnDownload" runat="server" CssClass="downloadFile" Text="<%$ Resources:Messages, Global_Download %>" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
            <div class="pagerBar">
                <uc:PageSizeChange ID="PageSizeChange" runat="server" CommonPagerID="CommonPager" />
                <CommonTools:CommonPager ID="CommonPager" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChange" />
            </div>
            <asp:LinkButton ID="lbtnReloadList" runat="server" CssClass="Hidden" OnClick="lbtnReloadList_Click" />
            <asp:HiddenField ID="HidSelIDs" runat="server" />
            <asp:HiddenField ID="HFDownFileID" runat="server" />
            <asp:HiddenField ID="HFDownFileName" runat="server" />
            <asp:LinkButton ID="btnExport" runat="server" CssClass="Hidden" OnClick="btnExport_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel14" runat="server">
        <ContentTemplate>
            <div id="uploadFileDiv" class="subWindow Hidden">
                <div class="formRow"><asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, FileManagement_Type %>" /> <asp:DropDownList ID="ddFileTypeList" runat="server" /></div>
                <div class="formRow"><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, FileManagement_Note %>" /> <asp:TextBox ID="TxtFileNote" runat="server" /></div>
                <div class="formRow">
                    <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, FileManagement_FileName %>" />
                    <input type="file" id="uploadFile" name="uploadFile" />
                    <asp:Label ID="Label12" runat="server" CssClass="Hidden txtUploadFailed" Text="<%$ Resources:Messages, FirmwareUpgrade_UploadFailed %>" />
                    <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Upload %>" OnClientClick="uploadManagedFile();return false;" />
                </div>
                <asp:HiddenField ID="HidFileId" runat="server" />
                <asp:HiddenField ID="HidFileName" runat="server" />
                <asp:Label ID="Label9" runat="server" CssClass="Hidden txtChooseFile" Text="<%$ Resources:Messages, FirmwareUpgrade__chooseOneFile %>" />
                <asp:Label ID="lblUploadError" runat="server" CssClass="uploadError" />
                <asp:HiddenField ID="hiddFileId" runat="server" />
                <div class="dialogButtons">
                    <asp:LinkButton ID="LbtnACreateSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Submit %>" OnClientClick="uploadManagedFile();return false;" />
                    <asp:LinkButton ID="LinkButton5" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
        <ContentTemplate>
            <div id="applyDeviceDiv" class="subWindow Hidden">
                <uc:SearchControl ID="SearchControl1" runat="server" OnSearch="SearchControl1_Search" />
                <YYControls:SmartGridView ID="gvDevList" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="gvDevList_RowDataBound" OnPreRender="gvDevList_PreRender">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>"><ItemTemplate><asp:Image ID="imgStatus" runat="server" AlternateText="" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>"><ItemTemplate><asp:HyperLink ID="hlDeviceName" runat="server" /></ItemTemplate></asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>"><ItemTemplate><asp:HyperLink ID="hlIP" runat="server" /></ItemTemplate></asp:TemplateField>
                    </Columns>
                </YYControls:SmartGridView>
                <div class="pagerBar"><CommonTools:CommonPager ID="CommonPager1" runat="server" CssClass="pager" CurrentPageClass="currentPage" /></div>
                <div class="dialogButtons"><a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Close %></a></div>
            </div>
            <asp:LinkButton ID="btnShowApplyDevicesList" runat="server" CssClass="Hidden" OnClick="btnShowApplyDevicesList_Click" />
            <asp:HiddenField ID="hfSelectTaskId" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div id="editFileDiv" class="subWindow Hidden">
                <div class="formRow"><asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, FileManagement_Note %>" /> <asp:TextBox ID="TxtEditNote" runat="server" CssClass="editNote" /></div>
                <asp:HiddenField ID="HiddenEditFileId" runat="server" />
                <div class="dialogButtons">
                    <asp:LinkButton ID="lbtnEditSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="LbtnEditSubmit_Click" />
                    <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
                </div>
            </div>
            <asp:LinkButton ID="lbtnEidtFile" runat="server" CssClass="Hidden" OnClick="lbtnEditFile_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvList" />
</asp:Content>
