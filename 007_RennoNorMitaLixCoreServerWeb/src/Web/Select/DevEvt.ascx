<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DevEvt.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.DevEvt" %>
<%@ Register TagPrefix="sel" TagName="CommonSelector" Src="CommonSelector.ascx" %>
<%@ Register TagPrefix="sel" TagName="ExportToCsv" Src="ExportToCsv.ascx" %>
<%@ Register TagPrefix="sel" TagName="FilterMsgBar" Src="FilterMsgBar.ascx" %>
<%@ Register TagPrefix="sel" TagName="PageSizeChange" Src="PageSizeChange.ascx" %>
<%@ Register TagPrefix="sel" TagName="SearchControl" Src="SearchControl.ascx" %>
<%-- Device events: the list (CommonSelector keeps the checked event ids for "mark read"), its quick and advanced
     search, the CSV export and, in its own UpdatePanel, the dialog with an event's history. --%>
<asp:UpdatePanel ID="UpdatePanel1" runat="server">
    <ContentTemplate>
        <sel:FilterMsgBar ID="FilterMsgBar1" runat="server" Visible="false" />
        <div class="listBar">
            <asp:LinkButton ID="LbtnMarkRead" runat="server" CssClass="button" Text="<%$ Resources:Messages, SystemEvt_acknowledge %>" OnClick="BtnRead_Click" />
            <sel:SearchControl ID="SearchCtlDevEvt" runat="server" OnSearch="Search_Click" />
            <a href="#" class="button" onclick="toggleAdvSearch();return false;"><%= Resources.Messages.Global_AdvancedSearch %></a>
            <sel:ExportToCsv ID="ExportToCsv1" runat="server" />
        </div>
        <div id="advanceSearch" class="advanceSearch Hidden">
            <div>
                <asp:Label ID="Label10" runat="server" CssClass="advTitle" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
                <asp:LinkButton ID="LbtnAdvanceClose" runat="server" CssClass="popupClose" Text="&times;" OnClick="Search_Click" />
            </div>
            <asp:Label ID="Label311" runat="server" Text="<%$ Resources:Messages, DevEvt_EventType %>" />
            <asp:DropDownList ID="DDlistEvt" runat="server">
                <asp:ListItem Value="All" Text="<%$ Resources:Messages, Global_Status_All %>" />
                <asp:ListItem Value="Critical" Text="<%$ Resources:Messages, Global_Event_Critical %>" />
                <asp:ListItem Value="Warning" Text="<%$ Resources:Messages, Global_Event_Warning %>" />
                <asp:ListItem Value="Info" Text="<%$ Resources:Messages, Global_Event_Info %>" />
            </asp:DropDownList>
            <asp:Label ID="Label11" runat="server" Text="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
            <asp:TextBox ID="TxtFTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
            <asp:TextBox ID="TxtTTime" runat="server" placeholder="yyyy-MM-dd HH:mm:ss" />
            <asp:Label ID="Label211" runat="server" Text="<%$ Resources:Messages, SensorSettings_sensorType %>" />
            <asp:DropDownList ID="DDlistSensor" runat="server" />
            <asp:Label ID="Label9" runat="server" Text="<%$ Resources:Messages, SystemEvt_source %>" />
            <asp:TextBox ID="TxtSName" runat="server" />
            <asp:TextBox ID="TextBox2" runat="server" Visible="false" />
            <asp:TextBox ID="TextBox1" runat="server" Visible="false" />
            <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
            <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
        </div>
        <sel:CommonSelector ID="ComSelDevEvt" runat="server" />
        <YYControls:SmartGridView ID="GridDevEvt" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="EventId"
            OnSorting="GridDevEvt_Sorting" OnRowDataBound="GridDevEvt_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="all" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="item" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="EventLevel" HeaderText="<%$ Resources:Messages, DevEvt_EventType %>">
                    <ItemTemplate><asp:Image ID="ImgEvent" runat="server" CssClass="eventLevel" AlternateText="" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="SensorTime" SortExpression="SensorTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                <asp:TemplateField SortExpression="SensorType" HeaderText="<%$ Resources:Messages, SensorSettings_sensorType %>">
                    <ItemTemplate><asp:Label ID="LabSensor" runat="server" /><br /><asp:Label ID="LabSensorName" runat="server" CssClass="sensorName" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="DeviceName" HeaderText="<%$ Resources:Messages, SystemEvt_source %>">
                    <ItemTemplate><asp:HyperLink ID="LinkDev" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="Groups" HeaderText="<%$ Resources:Messages, Global_DHeader_Labels %>">
                    <ItemTemplate><asp:Label ID="LabDevGroups" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField SortExpression="DetailInfo" HeaderText="<%$ Resources:Messages, SystemEvt_alertMsg %>">
                    <ItemTemplate><asp:Label ID="LabDesc" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="<%$ Resources:Messages, DevEvt_trasnLog %>">
                    <ItemTemplate><asp:LinkButton ID="LBtnEventStatus" runat="server" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </YYControls:SmartGridView>
        <div class="pagerBar">
            <sel:PageSizeChange ID="PageSizeChangeDev" runat="server" CommonPagerID="CommonPagerDevEvt" />
            <CommonTools:CommonPager ID="CommonPagerDevEvt" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
        </div>
        <asp:LinkButton ID="LbtnBindData" runat="server" CssClass="Hidden" OnClick="LbtnBindData_Click" />
        <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridDevEvt" />
    </ContentTemplate>
</asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server">
    <ContentTemplate>
        <div class="eventDetailPanel">
            <asp:HiddenField ID="HidEvtId" runat="server" />
            <asp:LinkButton ID="LbtnShowTranslog" runat="server" CssClass="Hidden" OnClick="LbtnShowEvent_Click" />
            <div id="eventDetail" class="dialog popup Hidden">
                <div><span class="popupTitle"></span><a href="#" class="popupClose" onclick="$('#eventDetail').addClass('Hidden');return false;">&times;</a></div>
                <sel:SearchControl ID="SeachCtrlLog" runat="server" OnSearch="SearchLog_Click" />
                <YYControls:SmartGridView ID="GridLog" runat="server" CssClass="grid popupGrid" AutoGenerateColumns="false" OnRowDataBound="GridLog_RowDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, DevEvt_EventType %>">
                            <ItemTemplate><asp:Image ID="ImgEvent" runat="server" CssClass="eventLevel" AlternateText="" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField DataField="SensorTime" DataFormatString="{0:yyyy-MM-dd HH:mm:ss}" HeaderText="<%$ Resources:Messages, SystemLogs_Search_Time %>" />
                        <asp:BoundField DataField="DetailInfo" HeaderText="<%$ Resources:Messages, SystemEvt_alertMsg %>" />
                    </Columns>
                </YYControls:SmartGridView>
                <CommonTools:CommonPager ID="ComPagerLog" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
            </div>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
