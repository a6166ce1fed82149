<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" CodeBehind="ConfigComparison.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Maintenance.ConfigComparison" %>
<%@ Register TagPrefix="uc" TagName="FileManager" Src="~/Web/Select/FileManager.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, FileCompare_SelectDevice %>" />:
                <asp:Label ID="LabChoosedDevName" runat="server" CssClass="chosenDevice" />
                <asp:HiddenField ID="HiddenChooseDevId" runat="server" />
                <asp:Label ID="Label7" runat="server" />
                <asp:LinkButton ID="LbtnSeleclAll" runat="server" CssClass="button" Text="<%$ Resources:Messages, BatchConfig_Select %>" OnClientClick="DoPostBack($('[id$=lbtnInitDS]').attr('id'));return false;" />
                <asp:LinkButton ID="LbBtnCheckAndSetVal" runat="server" CssClass="Hidden" OnClick="LbBtnCheckAndSetVal_Click" />
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <div class="compareSides">
                <div class="compareSide leftSide">
                    <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, UCConfigRestore_configurationFile %>" />
                    <asp:Label ID="LChooseFileName" runat="server" CssClass="chooseFileName" />
                    <a href="#" class="button" onclick="chooseCompareFile(true);return false;"><%= Resources.Messages.BatchConfig_Select %></a>
                    <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                        <ContentTemplate>
                            <asp:LinkButton ID="LbtnSaveFile" runat="server" CssClass="button saveFile" OnClick="LImbtnSaveFile_Click"><asp:Image ID="Image2" runat="server" ImageUrl="~/Images/download.png" AlternateText="" /><%= Resources.Messages.Global_Save %></asp:LinkButton>
                            <asp:LinkButton ID="LbtnLQuickTask" runat="server" CssClass="button restoreFile" OnClick="LbtnLQuickTask_Click"><asp:Image ID="Image3" runat="server" ImageUrl="~/Images/download.png" AlternateText="" /><%= Resources.Messages.ConfigManagement_restore %></asp:LinkButton>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:HiddenField ID="HiddenLFileId" runat="server" />
                    <asp:HiddenField ID="HiddenLFileName" runat="server" />
                    <div id="leftContent" class="compareContent" contenteditable="true" onblur="compareFiles()"></div>
                </div>
                <div class="compareSide rightSide">
                    <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, UCConfigRestore_configurationFile %>" />
                    <asp:Label ID="RChooseFileName" runat="server" CssClass="chooseFileName" />
                    <a href="#" class="button" onclick="chooseCompareFile(false);return false;"><%= Resources.Messages.BatchConfig_Select %></a>
                    <asp:UpdatePanel ID="UpdatePanel6" runat="server">
                        <ContentTemplate>
                            <asp:LinkButton ID="RbtnSaveFile" runat="server" CssClass="button saveFile" OnClick="RImbtnSaveFile_Click"><asp:Image ID="Image1" runat="server" ImageUrl="~/Images/download.png" AlternateText="" /><%= Resources.Messages.Global_Save %></asp:LinkButton>
                            <asp:LinkButton ID="RbtnLQuickTask" runat="server" CssClass="button restoreFile" OnClick="RbtnLQuickTask_Click"><asp:Image ID="Image4" runat="server" ImageUrl="~/Images/download.png" AlternateText="" /><%= Resources.Messages.ConfigManagement_restore %></asp:LinkButton>
                        </ContentTemplate>
                    </asp:UpdatePanel>
                    <asp:HiddenField ID="HiddenRFileId" runat="server" />
                    <asp:HiddenField ID="HiddenRFileName" runat="server" />
                    <div id="rightContent" class="compareContent" contenteditable="true" onblur="compareFiles()"></div>
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel11" runat="server">
        <ContentTemplate>
            <div id="chooseDevDiv" class="subWindow Hidden">
                <uc:SingleDevSelect ID="CentralSwitchSelect" runat="server" RadioClickEvt="$('[id$=HiddenChooseDevId]').val($('[id$=HFSelectedDevId]').val())" />
                <div class="dialogButtons">
                    <a href="#" class="button" onclick="subWindowHide();DoPostBack($('[id$=LbBtnCheckAndSetVal]').attr('id'));return false;"><%= Resources.Messages.Global_OK %></a>
                    <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
                </div>
            </div>
            <asp:LinkButton ID="lbtnInitDS" runat="server" CssClass="Hidden" OnClick="lbtnInitDS_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel5" runat="server">
        <ContentTemplate>
            <div id="chooseFileDiv" class="subWindow Hidden">
                <asp:Panel ID="Panel1" runat="server"><uc:FileManager ID="FileManager2" runat="server" /></asp:Panel>
                <div class="dialogButtons">
                    <a href="#" class="button" onclick="pickCompareFile();return false;"><%= Resources.Messages.Global_OK %></a>
                    <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
                </div>
            </div>
            <asp:LinkButton ID="lbtnShowFiles" runat="server" CssClass="Hidden" OnClick="lbtnShowFiles_Click" />
            <asp:HiddenField ID="HFDownloadFileId" runat="server" />
            <asp:HiddenField ID="HFDownloadFileName" runat="server" />
            <asp:LinkButton ID="lbtnDownload" runat="server" CssClass="Hidden" OnClick="lbtnDownload_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <div id="quickTaskDiv" class="subWindow Hidden">
                <asp:Label ID="Label9" runat="server" CssClass="sectionTitle" Text="<%$ Resources:Messages, ConfigManagement_restore %>" />
                <div class="formRow"><asp:Label ID="lbTaskName" runat="server" Text="<%$ Resources:Messages, ConfigManagement_taskName %>" /> <asp:TextBox ID="TxtTaskName" runat="server" CssClass="taskName" /></div>
                <div class="formRow"><asp:Label ID="lbDesp" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:TextBox ID="TxtTaskDesp" runat="server" /></div>
                <div class="formRow"><asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_execTime %>" /> <asp:Label ID="lblExecuteTime" runat="server" Text="<%$ Resources:Messages, TaskExecuteSettings_immediate %>" /></div>
                <uc:ActivateSpanSetting ID="ActivateSpanSetting1" runat="server" />
                <div class="formRow"><asp:Label ID="lblTitle" runat="server" Text="<%$ Resources:Messages, UCConfigRestore_configurationFile %>" /> <asp:TextBox ID="lblFileName" runat="server" ReadOnly="true" /></div>
                <asp:HiddenField ID="HideQTFileId" runat="server" />
                <div class="formRow">
                    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, FileCompare_SelectDevice %>" />
                    <asp:Label ID="lblDevName" runat="server" CssClass="quickTaskDevice" />
                    <asp:HiddenField ID="HideQTChooseDevId" runat="server" />
                    <asp:Label ID="Label31" runat="server" />
                    <asp:LinkButton ID="LbtnSetChooseDev" runat="server" CssClass="button" Text="<%$ Resources:Messages, BatchConfig_Select %>" OnClick="LbtnSetChooseDev_Click" />
                </div>
                <div class="dialogButtons">
                    <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="LbtnSubmit_Click" />
                    <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel7" runat="server">
        <ContentTemplate>
            <div id="saveFileDiv" class="subWindow Hidden">
                <div class="formRow"><asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, FileManagement_FileName %>" /> <asp:TextBox ID="TbNewFilename" runat="server" CssClass="newFileName" /></div>
                <div class="formRow"><asp:Label ID="Label8" runat="server" Text="<%$ Resources:Messages, Global_Description %>" /> <asp:TextBox ID="TbNewFileDesc" runat="server" /></div>
                <asp:HiddenField ID="HiddenField1" runat="server" />
                <asp:HiddenField ID="HiddenNewFileId" runat="server" />
                <span class="Hidden txtSaved"><%= Resources.Messages.Global_SaveMsg %></span>
                <span class="Hidden txtChooseFile"><%= Resources.Messages.FirmwareUpgrade__chooseOneFile %></span>
                <div class="dialogButtons">
                    <asp:LinkButton ID="LbtnSaveSubmit" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClientClick="saveComparedFile();return false;" />
                    <a href="#" class="button" onclick="subWindowHide();return false;"><%= Resources.Messages.Global_Cancel %></a>
                </div>
            </div>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
