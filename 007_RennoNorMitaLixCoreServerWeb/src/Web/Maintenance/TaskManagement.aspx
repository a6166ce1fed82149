<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="../../Maintenance/TaskManagement.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Maintenance.TaskManagement" %>
<%@ Register TagPrefix="uc" TagName="TaskView" Src="~/Web/Select/TaskView.ascx" %>
<%@ Register TagPrefix="uc" TagName="TaskLog" Src="~/Web/Select/TaskLog.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server" />
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <%-- After the master's jQuery. --%>
    <script src="<%= ResolveUrl("~/js/maintenance.js") %>" type="text/javascript"></script>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:LinkButton ID="LbtnCurr" runat="server" CssClass="deviceTab selectedTitle" Text="<%$ Resources:Messages, TaskManagement_currentTask %>" OnClick="TabChange_Click" />
                <asp:LinkButton ID="LbtnHistory" runat="server" CssClass="deviceTab" Text="<%$ Resources:Messages, TaskManagement_chistoricalTask %>" OnClick="TabChange_Click" />
            </div>
            <uc:TaskView ID="TaskView1" runat="server" />
            <uc:TaskLog ID="TaskLog1" runat="server" Visible="false" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <%-- The devices of a task (showApplyDevices sets hfSelectTaskId and posts back btnShowApplyDevicesList). --%>
    <div id="applyDeviceDiv" class="subWindow Hidden">
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <asp:HiddenField ID="hfSelectTaskId" runat="server" />
                <asp:LinkButton ID="btnShowApplyDevicesList" runat="server" CssClass="Hidden" OnClick="btnShowApplyDevicesList_Click" />
                <uc:SearchControl ID="SearchControl1" runat="server" OnSearch="SearchControl1_Search" />
                <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                    OnRowDataBound="gvList_RowDataBound" OnPreRender="gvList_PreRender">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" SortExpression="RunStatus">
                            <ItemTemplate><asp:Image ID="imgStatus" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>" SortExpression="Name">
                            <ItemTemplate><asp:HyperLink ID="hlDeviceName" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>" SortExpression="IP">
                            <ItemTemplate><asp:HyperLink ID="hlIP" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </YYControls:SmartGridView>
                <div class="pagerBar">
                    <CommonTools:CommonPager ID="CommonPager1" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                </div>
                <a href="#" class="button" onclick="subWindowHide();return false;"><asp:Literal ID="LitClose" runat="server" Text="<%$ Resources:Messages, Global_Search_Close %>" /></a>
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</asp:Content>
