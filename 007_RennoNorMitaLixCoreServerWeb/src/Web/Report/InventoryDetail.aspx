<%@ Page Language="C#" MasterPageFile="~/Web/Master/CoreWebMainForRpt.Master" AutoEventWireup="true" CodeBehind="InventoryDetail.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Report.InventoryDetail" %>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <div class="reportHeader">
        <asp:Image ID="Image9" runat="server" ImageUrl="~/Images/view.png" AlternateText="" />
        <asp:Label ID="Label1" runat="server" Text="<%$ Resources:Messages, Site_Report_title %>" />: <asp:Label ID="lbTitle" runat="server" CssClass="reportTitle" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="btnDownload" runat="server" CssClass="button" Text="PDF" OnClick="btnDownload_Click" />
                <asp:LinkButton ID="btnDownloadCsv" runat="server" CssClass="button" Text="CSV" OnClick="btnDownloadCsv_Click" />
            </ContentTemplate>
            <Triggers>
                <asp:PostBackTrigger ControlID="btnDownload" />
                <asp:PostBackTrigger ControlID="btnDownloadCsv" />
            </Triggers>
        </asp:UpdatePanel>
        <asp:Label ID="Label4" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
        <asp:DropDownList ID="DownListGroupBy" runat="server" Enabled="false">
            <asp:ListItem Value="None" Text="-" />
            <asp:ListItem Value="AttachedOnProbe" Text="<%$ Resources:Messages, Global_DHeader_attachOnProbe %>" />
            <asp:ListItem Value="ModelName" Text="<%$ Resources:Messages, Global_DHeader_Model %>" />
        </asp:DropDownList>
    </div>
    <asp:UpdatePanel ID="UpdatePanel7" runat="server">
        <ContentTemplate>
            <asp:DataList ID="DataList" runat="server" CssClass="detailBody" OnItemDataBound="DataList_ItemDataBound">
                <ItemTemplate>
                    <p><asp:Label ID="lblTitle" runat="server" />: <%# Eval("probeName") %>
                        <asp:Label ID="lblIPTitle" runat="server" Text="<%$ Resources:Messages, Global_DHeader_IP %>" /> <asp:Label ID="lblIP" runat="server" Text='<%# Eval("ip") %>' />
                        <asp:Label ID="lblMacTitle" runat="server" Text="<%$ Resources:Messages, Global_DHeader_MAC %>" /> <asp:Label ID="lblMac" runat="server" Text='<%# Eval("mac") %>' />
                        <asp:Label ID="lblLocationTitle" runat="server" Text="<%$ Resources:Messages, Global_DHeader_Location %>" /> <asp:Label ID="lblLocation" runat="server" Text='<%# Eval("location") %>' /></p>
                    <YYControls:SmartGridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" OnRowDataBound="GridList_PreRender">
                        <Columns>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SysName %>"><ItemTemplate><asp:Label ID="LinkToDevInfo" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_IP %>"><ItemTemplate><asp:Label ID="LinkToDevWeb" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="MAC" HeaderText="<%$ Resources:Messages, Global_DHeader_MAC %>" />
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_DeviceType %>"><ItemTemplate><asp:Label ID="LbtnDevType" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_FW %>"><ItemTemplate><asp:Label ID="LabFW" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_HW %>"><ItemTemplate><asp:Label ID="LabHW" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SN %>"><ItemTemplate><asp:Label ID="LabSNum" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_SNMPPrivilege %>"><ItemTemplate><asp:Label ID="LabSNMPPriv" runat="server" /></ItemTemplate></asp:TemplateField>
                            <asp:BoundField DataField="RunStatus" HeaderText="<%$ Resources:Messages, Global_DHeader_Status %>" />
                            <asp:BoundField DataField="ProbeName" HeaderText="<%$ Resources:Messages, Global_DHeader_attachOnProbe %>" />
                            <asp:BoundField DataField="Model" HeaderText="<%$ Resources:Messages, Global_DHeader_Model %>" />
                        </Columns>
                    </YYControls:SmartGridView>
                </ItemTemplate>
            </asp:DataList>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
