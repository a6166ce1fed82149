<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SensorSettingTesting.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SensorSettingTesting" %>
<asp:Label ID="Label1" runat="server" CssClass="listTitle" Text="<%$ Resources:Messages, SensorSetting_TestResult %>" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div id="divTestResultList">
            <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false"
                OnRowDataBound="gvList_RowDataBound" OnPreRender="gvList_PreRender" OnRowCommand="gvList_RowCommand">
                <Columns>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>">
                        <ItemTemplate><asp:Image ID="imgRunStatus" runat="server" AlternateText="" /><asp:HiddenField ID="hfDeviceID" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevInfo" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>">
                        <ItemTemplate><asp:HyperLink ID="LinkToDevWeb" runat="server" Target="_blank" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>">
                        <ItemTemplate><asp:Label ID="lblMac" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, SensorSetting_TestResult %>">
                        <ItemTemplate>
                            <span class="testResult"><%= Resources.Messages.SensorSetting_CollectingResult %></span>
                            <asp:LinkButton ID="lbtnGetResult" runat="server" CommandName="GetResult" CssClass="Hidden" Text="<%$ Resources:Messages, SensorSetting_GetResult %>" />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </YYControls:SmartGridView>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
