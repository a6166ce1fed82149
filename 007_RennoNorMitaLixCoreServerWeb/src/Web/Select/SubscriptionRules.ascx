<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SubscriptionRules.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.SubscriptionRules" %>
<div class="subscriptionRules">
    <asp:Label ID="lblWorkspace" runat="server" CssClass="panelTitle" />
    <asp:LinkButton ID="btnCreateRule" runat="server" CssClass="button" Text="<%$ Resources:Messages, Subscription_AddRule %>" OnClick="btnCreateRule_Click" />
    <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid ruleGrid" AutoGenerateColumns="false"
        OnRowDataBound="gvList_RowDataBound" OnRowCommand="gvList_RowCommand">
        <Columns>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>">
                <ItemTemplate>
                    <asp:LinkButton ID="imgOn" runat="server" CssClass="ruleOn" CommandName="EnableRule" CommandArgument='<%# Eval("_id") %>'><asp:Image ID="imgOn1" runat="server" AlternateText="on" /></asp:LinkButton>
                    <asp:LinkButton ID="imgOff" runat="server" CssClass="ruleOff" CommandName="DisableRule" CommandArgument='<%# Eval("_id") %>'><asp:Image ID="imgOff1" runat="server" AlternateText="off" /></asp:LinkButton>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Subscription_EventType %>">
                <ItemTemplate>
                    <asp:Image ID="imgCritical" runat="server" ImageUrl="~/Images/critical.png" AlternateText="<%$ Resources:Messages, Global_Event_Critical %>" />
                    <asp:Image ID="imgWarning" runat="server" ImageUrl="~/Images/warning.png" AlternateText="<%$ Resources:Messages, Global_Event_Warning %>" />
                    <asp:Image ID="imgInfo" runat="server" ImageUrl="~/Images/info.png" AlternateText="<%$ Resources:Messages, Global_Event_Info %>" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Subscription_SenrorType %>">
                <ItemTemplate><asp:Label ID="LabSource" runat="server" CssClass="ruleSource" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Subscription_EventSource %>">
                <ItemTemplate><asp:Label ID="LabGroup" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Description %>">
                <ItemTemplate><asp:Label ID="LabDesc" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="lbtnView" runat="server" CommandName="ViewRule" CommandArgument='<%# Eval("_id") %>' Text="<%$ Resources:Messages, Global_Edit %>" />
                    <asp:LinkButton ID="lbtnDel" runat="server" Text="<%$ Resources:Messages, Global_Delete %>" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </YYControls:SmartGridView>
    <div class="pagerBar">
        <CommonTools:CommonPager ID="CommonPagerRule" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
    </div>
    <asp:LinkButton ID="lbtnReloadList" runat="server" CssClass="Hidden" OnClick="lbtnReloadList_Click" />
    <asp:LinkButton ID="lbtnDelete" runat="server" CssClass="Hidden" OnClick="lbtnDelete_Click" />
</div>
