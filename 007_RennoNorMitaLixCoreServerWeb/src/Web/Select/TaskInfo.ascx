<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TaskInfo.ascx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Select.TaskInfo" %>
<div class="taskInfo">
    <div class="taskTimes">
        <asp:Label ID="Label6" runat="server" Text="<%$ Resources:Messages, TaskLog_startTime %>" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:DataList ID="DListTime" runat="server" RepeatLayout="Flow" CssClass="timeList" OnItemDataBound="DListTime_ItemDataBound">
                    <ItemTemplate>
                        <asp:LinkButton ID="LbtnTime" runat="server" CssClass="timeItem">
                            <asp:Image ID="ImgStatus" runat="server" />
                            <asp:Label ID="LabTime" runat="server" />
                        </asp:LinkButton>
                    </ItemTemplate>
                </asp:DataList>
                <asp:HiddenField ID="hfTimeCount" runat="server" />
                <asp:LinkButton ID="lbtnMore" runat="server" Text="..." />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
    <div class="taskResults">
        <asp:Label ID="Label3" runat="server" Text="<%$ Resources:Messages, TaskLog_Result %>" />
        <asp:UpdatePanel ID="UpdatePanel2" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="LinkButton1" runat="server" CssClass="Hidden" OnClick="ShowResultGrid_Click" />
                <YYControls:SmartGridView ID="GridTaskResult" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridTaskResult_RowDataBound">
                    <Columns>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, TaskLog_Result %>">
                            <ItemTemplate><asp:Image ID="ImgResult" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>">
                            <ItemTemplate><asp:Label ID="LabDevName" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>">
                            <ItemTemplate><asp:Label ID="LabIP" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>">
                            <ItemTemplate><asp:Label ID="LabMAC" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:Label ID="lblResultMessage" runat="server" CssClass="resultMessage" />
                                <asp:Image ID="imgDownload" runat="server" ImageUrl="~/Images/blank.png" AlternateText="txt" />
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                </YYControls:SmartGridView>
                <div class="pagerBar">
                    <CommonTools:CommonPager ID="CommonPagerResult" runat="server" CssClass="pager" CurrentPageClass="currentPage" />
                </div>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <asp:HiddenField ID="hfFileName" runat="server" />
                <asp:HiddenField ID="hfDownFile" runat="server" />
                <asp:LinkButton ID="btnExport" runat="server" CssClass="Hidden" OnClick="btnExport_Click" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</div>
