<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TrapMapControl.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TrapMapControl" %>
<div class="trapMap">
    <p>
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Global_OID %>" />
        <asp:TextBox ID="TxtSOID" runat="server" CssClass="trapOID" onchange="checkTrapOID(this)" />
        <span class="trapOIDMsg Hidden"><asp:Literal ID="LitOIDExist" runat="server" Text="<%$ Resources:Messages, Global_ExistNameMsg %>" /></span>
        <asp:CheckBox ID="CKHook" runat="server" Visible="false" />
    </p>
    <p>
        <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, TrapMap_OIDDesc %>" />
        <asp:TextBox ID="TxtDesc" runat="server" />
    </p>
    <p>
        <asp:Label ID="Label2" runat="server" Text="<%$ Resources:Messages, TrapMap_OIDType %>" />
        <asp:DropDownList ID="DDListType" runat="server" onchange="showBindingRules(this)" />
    </p>
    <asp:Panel ID="PBValue" runat="server" CssClass="Hidden">
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Label ID="Label7" runat="server" Text="<%$ Resources:Messages, TrapMap_BindingVariableValue %>" />
                (<asp:Label ID="lblCurrentCount" runat="server" Text="0" />/<asp:Label ID="lblSum" runat="server" Text="64" />)
                <YYControls:SmartGridView ID="GridBindingVariable" runat="server" CssClass="grid" AutoGenerateColumns="false"
                    OnRowDataBound="GridBindingVariable_RowDataBound" OnPreRender="GridBindingVariable_PreRender">
                    <Columns>
                        <asp:BoundField DataField="BindingVariableValue" HeaderText="<%$ Resources:Messages, Global_Value %>" />
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_Description %>">
                            <ItemTemplate><asp:Label ID="LabValueDesc" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Action %>">
                            <ItemTemplate>
                                <asp:LinkButton ID="LbtnEdit" runat="server" CommandName="edit" CommandArgument='<%# Eval("_id") %>' OnClick="LbtnAction_Click" Text="<%$ Resources:Messages, Global_Edit %>" />
                                <asp:LinkButton ID="LbtnDelete" runat="server" CommandName="delete" CommandArgument='<%# Eval("_id") %>' OnClick="LbtnAction_Click" Text="<%$ Resources:Messages, Global_Delete %>" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </YYControls:SmartGridView>
                <%-- A new rule is added from these boxes; a row's edit link gives that row the values typed here. --%>
                <div id="PRule" runat="server" class="bindingRule">
                    <asp:Label ID="LabAdd" runat="server" Text="+" />
                    <asp:Label ID="lblAddTitle" runat="server" Text="<%$ Resources:Messages, TrapMap_BindingVariableValue %>" />
                    <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_Value %>" />
                    <asp:TextBox ID="TxtBindingVaribaleValue" runat="server" />
                    <asp:Label ID="bindingVariableMsg452" runat="server" />
                    <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_Description %>" />
                    <asp:TextBox ID="TxtBindingVaribaleValueDesc" runat="server" />
                    <asp:LinkButton ID="LinkButton1" runat="server" CssClass="button addRule" CommandName="add" OnClick="LbtnAction_Click" Text="<%$ Resources:Messages, EventTrapControl_AddBindingVariable %>" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
    </asp:Panel>
    <p>
        <asp:LinkButton ID="LbtnSaveTrapMap" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Save %>" OnClick="LbtnSaveTrapMap_Click" OnClientClick="return trapOIDChecked();" />
        <asp:LinkButton ID="LinkButton2" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Cancel %>" OnClientClick="subWindowHide();return false;" />
    </p>
</div>
