<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CustomDropDownListCheckBox.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.CustomDropDownListCheckBox" %>
<%@ Register TagPrefix="uc" TagName="DropDownImg" Src="~/Web/Select/DropDownImg.ascx" %>
<div id="ddlControl" runat="server" class="ddlCheckBox">
    <div id="ddlDiv" runat="server" class="ddlHead">
        <uc:DropDownImg ID="DropDownImg1" runat="server" />
    </div>
    <div id="listDiv" runat="server" class="ddlList">
        <asp:CheckBox ID="all1" runat="server" Text="All" />
        <asp:CheckBoxList ID="CkBox" runat="server" RepeatLayout="Flow" CssClass="portList" OnSelectedIndexChanged="CkBox_SelectedIndexChanged" />
        <asp:RadioButtonList ID="rblChartType" runat="server" RepeatLayout="Flow" OnSelectedIndexChanged="rblChartType_SelectedIndexChanged" />
    </div>
</div>
