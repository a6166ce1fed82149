<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevEvt.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevEvt" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<%@ Register TagPrefix="uc" TagName="FilterMsgBar" Src="~/Web/Select/FilterMsgBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="CommonSelector" Src="~/Web/Select/CommonSelector.ascx" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <div class="listBar">
            <sel:SearchControl ID="SearchCtlDevEvt" runat="server" OnSearch="Search_Click" />
            <uc:FilterMsgBar ID="FilterMsgBar1" runat="server" />
            <asp:LinkButton ID="LbtnMarkRead" runat="server" CssClass="button" Text="<%$ Resources:Messages, EventView_acknowledgeEvents %>" OnClick="BtnRead_Click" />
            <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
        </div>
        <div id="advanceSearch" class="advanceSearch Hidden">
            <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
            <asp:LinkButton ID="LbtnAdvanceClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            <asp:Label ID="Label311" runat="server" Text="<%$ Resources:Messages, SystemEvt_Event %>" />
            <asp:DropDownList ID="DDlistEvt" runat="server">
                <asp:ListItem Text="<%$ Resources:Messages, Global_Status_All %>" Value="All" />
                <asp:ListItem Text="<%$ Resources:Messages, Global_Event_Critical %>" Value="Critical" />
                <asp:ListItem Text="<%$ Resources:Messages, Global_Event_Warning %>" Value="Warning" />
                <asp:ListItem Text="<%$ Resources:Messages, Global_Event_Info %>" Value="Info" />
            </asp:DropDownList>
            <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
            <asp:TextBox ID="TxtFTime" runat="server" />
            <asp:TextBox ID="TxtTTime" runat="server" />
            <asp:Label ID="Label211" runat="server" Text="<%$ Resources:Messages, SensorSettings_sensorType %>" />
            <asp:DropDownList ID="DDlistSensor" runat="server" />
            <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, EventView_SensorName %>" />
            <asp:TextBox ID="TxtSName" runat="server" />
            <asp:TextBox ID="TextBox2" runat="server" CssClass="Hidden" />
            <asp:TextBox ID="TextBox1" runat="server" CssClass="Hidden" />
            <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
        </div>
        <uc:CommonSelector ID="ComSelDevEvt" runat="server" />
        <YYControls:SmartGridView ID="GridDevEvt" runat="server" DataKeyNames="EventId" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
            OnSorting="GridDevEvt_Sorting" OnRowDataBound="GridDevEvt_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="item" runat="server" /><asp:Image ID="imgNew" runat="server" Visible="false" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="EventLevel" HeaderText="<%$ Resources:Messages, SystemEvt_Event %>">
                    <ItemTemplate><asp:Image ID="ImgEvent" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="SensorTime" SortExpression="SensorTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                <asp:TemplateField SortExpression="SensorType" HeaderText="<%$ Resources:Messages, SensorSettings_sensorType %>">
                    <ItemTemplate><asp:Label ID="LabSensor" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="SensorName" HeaderText="<%$ Resources:Messages, EventView_SensorName %>">
                    <ItemTemplate><asp:Label ID="LabSensorName" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="DeviceName" HeaderText="<%$ Resources:Messages, SystemEvt_source %>">
                    <ItemTemplate><asp:HyperLink ID="LinkDev" runat="server" /><asp:Label ID="LabDevGroups" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="DetailInfo" HeaderText="<%$ Resources:Messages, SystemEvt_alertMsg %>">
                    <ItemTemplate><asp:Label ID="LabDesc" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="HasHistory" HeaderText="<%$ Resources:Messages, DevEvt_trasnLog %>">
                    <ItemTemplate><asp:LinkButton ID="LBtnEventStatus" runat="server" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChangeDev" runat="server" CommonPagerID="CommonPagerDevEvt" />
            <CommonTools:CommonPager ID="CommonPagerDevEvt" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
        </div>
        <asp:LinkButton ID="LbtnBindData" runat="server" CssClass="Hidden" OnClick="LbtnBindData_Click" />
    </ContentTemplate>
</asp:UpdatePanel>
<div id="divEventLog" class="subWindow Hidden">
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:HiddenField ID="HidEvtId" runat="server" />
            <asp:LinkButton ID="LbtnShowTranslog" runat="server" CssClass="Hidden" OnClick="LbtnShowEvent_Click" />
            <sel:SearchControl ID="SeachCtrlLog" runat="server" OnSearch="SearchLog_Click" />
            <YYControls:SmartGridView ID="GridLog" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridLog_RowDataBound">
                <Columns>
                    <asp:TemplateField><ItemTemplate><asp:Image ID="ImgEvent" runat="server" /></ItemTemplate></asp:TemplateField>
                    <asp:BoundField DataField="SensorTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                    <asp:TemplateField HeaderText="<%$ Resources:Messages, SystemEvt_alertMsg %>" />
                </Columns>
            </YYControls:SmartGridView>
            <CommonTools:CommonPager ID="ComPagerLog" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridDevEvt" />
        </ContentTemplate>
    </asp:UpdatePanel>
</div>
