<%@ Page Language="C#" MasterPageFile="~/Master/DviewCoreWeb.Master" AutoEventWireup="true" EnableEventValidation="false" CodeBehind="TrapTools.aspx.cs" Inherits="RennoNor.MitaLix.CoreServerWeb.Web.Systems.TrapTools" %>
<%@ Register TagPrefix="rn" Namespace="RennoNor.MitaLix.CoreServerWeb.Common" Assembly="RennoNor.MitaLix.CoreServerWeb" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server">
    <script src="<%= ResolveUrl("~/js/systems.js") %>" type="text/javascript"></script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="CoreWebContent" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <div class="listBar">
                <asp:UpdatePanel ID="UpdatePanel4" runat="server" RenderMode="Inline">
                    <ContentTemplate>
                        <asp:LinkButton ID="LbtnAddCustom" runat="server" CssClass="button" Text="<%$ Resources:Messages, TrapMap_AddOIDRule %>" OnClick="lbtnAdd_Click" />
                        <uc:SearchControl ID="SearchCtrl" runat="server" OnSearch="LbtnReloadGrid_Click" />
                        <asp:LinkButton ID="lBtnFilter" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" OnClientClick="toggleAdvSearch();return false;" />
                        <uc:ExportToCsv ID="ExportToCsv1" runat="server" />
                    </ContentTemplate>
                </asp:UpdatePanel>
            </div>
            <div id="advanceSearch" class="advanceSearch Hidden">
                <asp:Label ID="Label10" runat="server" Text="<%$ Resources:Messages, Global_AdvancedSearch %>" />
                <asp:LinkButton ID="LbtnAdvanceClose" runat="server" Text="x" OnClick="Search_Click" />
                <asp:Label ID="Label5" runat="server" Text="<%$ Resources:Messages, Global_OID %>" />
                <asp:TextBox ID="TxtSearchOID" runat="server" />
                <asp:Label ID="Label111" runat="server" Text="<%$ Resources:Messages, TrapMap_OIDType %>" />
                <asp:DropDownList ID="DDlistOIDType" runat="server" />
                <asp:LinkButton ID="LbtnSearch" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Search %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClear" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Clear %>" OnClick="Search_Click" />
                <asp:LinkButton ID="LbtnClose" runat="server" CssClass="button" Text="<%$ Resources:Messages, Global_Search_Close %>" OnClick="Search_Click" />
            </div>
            <asp:UpdatePanel ID="UpdatePanel2" runat="server">
                <ContentTemplate>
                    <YYControls:SmartGridView ID="GridTrapMaps" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true"
                        OnSorting="GridTrapMaps_Sorting" OnRowDataBound="GridTrapMaps_RowDataBound" OnPreRender="GridTrapMaps_PreRender">
                        <Columns>
                            <asp:BoundField DataField="TrapOID" SortExpression="TrapOID" HeaderText="<%$ Resources:Messages, Global_OID %>" />
                            <asp:TemplateField SortExpression="TrapOIDDesc" HeaderText="<%$ Resources:Messages, TrapMap_OIDDesc %>">
                                <ItemTemplate><asp:Label ID="LabDesc" runat="server" /></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField SortExpression="TrapOIDType" HeaderText="<%$ Resources:Messages, TrapMap_OIDType %>">
                                <ItemTemplate><asp:Label ID="LabOIDType" runat="server" /></ItemTemplate>
                            </asp:TemplateField>
                            <asp:TemplateField HeaderText="<%$ Resources:Messages, Global_DHeader_Action %>">
                                <ItemTemplate>
                                    <asp:LinkButton ID="LbtnView" runat="server" CssClass="trapMapView" OnClientClick='<%# string.Format("__doPostBack(\"{0}\",\"{1}\");return false;", lbtnEditTrapMap.UniqueID, Eval("_id")) %>'>
                                        <asp:Image ID="ImgView" runat="server" CssClass="actionIcon" />
                                    </asp:LinkButton>
                                    <asp:LinkButton ID="LbtnDel" runat="server" CssClass="trapMapDel" OnClientClick='<%# string.Format("__doPostBack(\"{0}\",\"{1}\");return false;", LbtnDel.UniqueID, Eval("TrapOID")) %>'>
                                        <asp:Image ID="ImgDel" runat="server" CssClass="actionIcon" ImageUrl="~/Images/delete.png" ToolTip="<%$ Resources:Messages, Global_Delete %>" />
                                    </asp:LinkButton>
                                </ItemTemplate>
                            </asp:TemplateField>
                        </Columns>
                    </YYControls:SmartGridView>
                    <div class="pagerBar">
                        <uc:PageSizeChange ID="PageSizeChange" runat="server" CommonPagerID="CommonPager" />
                        <CommonTools:CommonPager ID="CommonPager" runat="server" CssClass="pager" CurrentPageClass="currentPage" CustomSizeId="PageSizeChange" />
                    </div>
                    <asp:LinkButton ID="LbtnDel" runat="server" CssClass="Hidden" OnClick="LbtnDel_Click" />
                    <div id="reloadGrid" class="Hidden"><asp:LinkButton ID="LbtnReloadGrid" runat="server" OnClick="LbtnReloadGrid_Click" /></div>
                </ContentTemplate>
            </asp:UpdatePanel>
            <CommonTools:GridViewSortExtender ID="GridViewSortExtender1" runat="server" ExtendeeID="GridTrapMaps" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="divTrapMap" class="dialog subWindow Hidden">
        <div class="subWindowTitle"></div>
        <asp:UpdatePanel ID="UpdatePanel3" runat="server">
            <ContentTemplate>
                <asp:LinkButton ID="lbtnEditTrapMap" runat="server" CssClass="Hidden" OnClick="lbtnEditTrapMap_Click" />
                <rn:ViewPanel ID="vpControl" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </div>
</asp:Content>
