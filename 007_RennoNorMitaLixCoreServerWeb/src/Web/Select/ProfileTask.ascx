<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ProfileTask.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.ProfileTask" %>
<%@ Register TagPrefix="sel" TagName="DevSelector2" Src="DevSelector2.ascx" %>
<%@ Register TagPrefix="sel" TagName="TimeSchedule" Src="TimeSchedule.ascx" %>
<%@ Register TagPrefix="sel" TagName="TaskConfirm" Src="TaskConfirm.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%-- The profile task wizard: the profile (a stored one or new values in the module's editor), devices, name and
     schedule, confirmation (changeWizard). --%>
<div class="wizard profileWizard">
    <div id="setProfileInfo" class="wizardStep">
        <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, BatchConfig_configTemplate %>" CssClass="sectionTitle" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:UpdatePanel ID="UpStoreProfile" runat="server">
                    <ContentTemplate>
                        <div id="storeProfile" runat="server" class="storeProfile">
                            <asp:HiddenField ID="hfProfileID" runat="server" />
                            <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, BatchConfig_StoredSetting %>" />
                            <sel:SearchControl ID="SearchCtrlProfile" runat="server" OnSearch="SearchCtrlProfile_Search" />
                            <YYControls:SmartGridView ID="GridProfile" runat="server" CssClass="grid profileGrid" AutoGenerateColumns="false" AllowSorting="true"
                                OnSorting="GridProfile_Sorting" OnRowDataBound="GridProfile_RowDataBound">
                                <Columns>
                                    <asp:BoundField DataField="ProfileName" SortExpression="ProfileName" HeaderText="<%$ Resources:Messages, Global_Name %>" />
                                    <asp:BoundField DataField="Description" SortExpression="Description" HeaderText="<%$ Resources:Messages, Global_Description %>" />
                                    <asp:BoundField DataField="CreateTime" SortExpression="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, TaskView_createTime %>" />
                                    <asp:TemplateField>
                                        <ItemTemplate>
                                            <asp:LinkButton ID="LbtnEdit" runat="server" CssClass="profileEdit" Text="<%$ Resources:Messages, Global_Edit %>" />
                                            <asp:LinkButton ID="LbtnDel" runat="server" CssClass="profileDel" Text="<%$ Resources:Messages, Global_Delete %>" />
                                        </ItemTemplate>
                                    </asp:TemplateField>
                                </Columns>
                            </YYControls:SmartGridView>
                            <CommonTools:CommonPager ID="CommonPagerProfile" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                            <asp:LinkButton ID="lbtnDelete" runat="server" CssClass="Hidden" OnClick="lbtnDelete_Click" />
                            <asp:LinkButton ID="lbtnInitProfile" runat="server" CssClass="button" Text="<%$ Resources:Messages, BatchConfig_newScript %>" OnClick="lbtnInitProfile_Click" />
                        </div>
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:UpdatePanel ID="UpdatePanel10" runat="server">
                    <ContentTemplate>
                        <uc:ModuleProfileTemplateControl ID="ProfileTmp" runat="server" />
                        <asp:LinkButton ID="lbtnEdit" runat="server" CssClass="Hidden" OnClick="lbtnEdit_Click" />
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:UpdatePanel ID="UpdatePanel3" runat="server">
                    <ContentTemplate>
                        <div id="Ckdiv"><asp:CheckBox ID="CkSave" runat="server" CssClass="ckSave" Text="<%$ Resources:Messages, BatchConfig_ExitSave %>" onclick="showSaveContent($(this).find('input').addBack('input'))" /></div>
                        <asp:Panel ID="PProfileContent" runat="server" CssClass="profileContent Hidden">
                            <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, ProfileTask_Status_profileName %>" />
                            <asp:TextBox ID="TxtPName" runat="server" CssClass="profileName" />
                            <asp:Image ID="Image3" runat="server" ImageUrl="~/Images/blank.png" />
                            <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
                            <asp:TextBox ID="TxtPDesc" runat="server" />
                        </asp:Panel>
                    </ContentTemplate>
                </asp:UpdatePanel>
                <asp:UpdatePanel ID="UpdatePanel4" runat="server">
                    <ContentTemplate>
                        <asp:LinkButton ID="LbtnSetProfileNext" runat="server" CssClass="button wizardNext" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClick="LbtnSetProfileNext_Click" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="selDevs" class="wizardStep Hidden">
        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, TaskView_targetDev %>" CssClass="sectionTitle" />
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_DHeader_DeviceType %>" />
        <asp:UpdatePanel ID="UpdatePanel5" runat="server">
            <ContentTemplate>
                <asp:DropDownList ID="DDlistDevStackType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DDlistDevType_SelectedIndexChanged">
                    <asp:ListItem Value="Standalone" Text="Standalone" />
                    <asp:ListItem Value="Stack" Text="Stack" />
                </asp:DropDownList>
                <asp:Label ID="LabStack" runat="server" Visible="false" />
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel6" runat="server">
            <ContentTemplate><sel:DevSelector2 ID="DevProfile" runat="server" /></ContentTemplate>
        </asp:UpdatePanel>
        <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" />
        <asp:LinkButton ID="LbtnSelDevNext" runat="server" CssClass="button wizardNext" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="return profileDevsNext();" />
    </div>
    <div id="profileTaskInfo" class="wizardStep Hidden">
        <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, BatchConfig_Information %>" CssClass="sectionTitle" />
        <asp:Label ID="lbTaskName" runat="server" Text="<%$ Resources:Messages, Global_Name %>" />
        <asp:TextBox ID="TxtTaskName" runat="server" CssClass="taskName" data-required="true" />
        <asp:Label ID="lbDesp" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
        <asp:TextBox ID="TxtTaskDesp" runat="server" />
        <div id="profileTimeSchedule"><sel:TimeSchedule ID="TimeSet" runat="server" /></div>
        <asp:UpdatePanel ID="UpdatePanel7" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LbtnBack" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('setProfileInfo','selDevs','profileTaskInfo','taskConfirm',2);return false;" />
                <asp:LinkButton ID="LbtnShowConfirm" runat="server" CssClass="button wizardNext" Text="<%$ Resources:Messages, Global_Wizard_Next %>" OnClientClick="if (!checkRequired('profileTaskInfo')) return false;" OnClick="LbtnShowConfirm_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div id="taskConfirm" class="wizardStep Hidden">
        <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, Global_Wizard_Confirm %>" CssClass="sectionTitle" />
        <asp:UpdatePanel ID="UpdatePanel9" runat="server">
            <ContentTemplate><sel:TaskConfirm ID="TaskConfirm" runat="server" /></ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel11" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Back %>" OnClientClick="changeWizard('setProfileInfo','selDevs','profileTaskInfo','taskConfirm',3);return false;" />
                <asp:LinkButton ID="LbtnSubmit" runat="server" CssClass="button wizardSubmit" Text="<%$ Resources:Messages, Global_Submit %>" OnClick="LbtnSubmit_Click" />
                <asp:LinkButton ID="LinkButton16" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridProfile" />
</div>
