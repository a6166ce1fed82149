<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CustomDropDownListCheckBox.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.CustomDropDownListCheckBox" %>
<%@ Register TagPrefix="sel" TagName="DropDownImg" Src="~/Web/Select/DropDownImg.ascx" %>
<span id="ddlControl" runat="server" class="ddlCheckBox">
    <span id="ddlDiv" runat="server" class="ddlCheckBoxButton">
        <sel:DropDownImg ID="DropDownImg1" runat="server" />
    </span>
    <span id="listDiv" runat="server" class="ddlCheckBoxList Hidden">
        <asp:CheckBox ID="all1" runat="server" Text="All" />
        <asp:CheckBoxList ID="CkBox" runat="server" RepeatLayout="Flow" CssClass="portList" OnSelectedIndexChanged="CkBox_SelectedIndexChanged" />
        <asp:RadioButtonList ID="rblChartType" runat="server" RepeatLayout="Flow" OnSelectedIndexChanged="rblChartType_SelectedIndexChanged" />
    </span>
</span>
