<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="FileManager.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.FileManager" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="~/Web/Select/SearchControl.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional">
    <ContentTemplate>
        <sel:SearchControl ID="SearchCtrl" runat="server" OnSearch="Search_Click" />
        <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid fileManagerGrid" AutoGenerateColumns="false" AllowSorting="true"
            OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowCreated="gvList_RowCreated">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, FileManagement_FileName %>" SortExpression="FileName">
                    <ItemTemplate><span class="fileName" data-file-id='<%# Eval("FileId") %>'><%# HttpUtility.HtmlEncode(Eval("FileName")) %></span></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, FileManagement_UpLoadTime %>" />
                <asp:TemplateField HeaderText="<%$ Resources:Messages, FileManagement_Size %>" SortExpression="Length">
                    <ItemTemplate><asp:Label ID="lblSize" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="MD5" SortExpression="MD5" HeaderText="<%$ Resources:Messages, FileManagement_MD5 %>" />
                <asp:BoundField DataField="Note" SortExpression="Note" HeaderText="<%$ Resources:Messages, FileManagement_Note %>" />
                <asp:TemplateField>
                    <ItemTemplate><asp:LinkButton ID="lbtnDownload" runat="server" Text="<%$ Resources:Messages, Global_Download %>" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <CommonTools:CommonPager ID="CommonPager" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
        </div>
        <asp:LinkButton ID="lbtnReloadList" runat="server" CssClass="Hidden" OnClick="lbtnReloadList_Click" />
        <asp:HiddenField ID="HidSelIDs" runat="server" />
        <asp:Image ID="ImgLoading" runat="server" ImageUrl="~/Images/loading.gif" CssClass="Hidden" AlternateText="" />
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="gvList" />
    </ContentTemplate>
</asp:UpdatePanel>
