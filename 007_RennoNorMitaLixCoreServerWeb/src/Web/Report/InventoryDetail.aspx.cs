/*
 * Renders a stored inventory report as grouped tables, or streams it as a CSV or PDF download when
 * the query string has download=true. InitializeCulture sets the language first, and then
 * Page_Load chooses between downloading and the first-load display path. On first load, InitData
 * fetches the report result, stores its name and PDF path in ViewState, and calls DetailView.
 * DetailView groups the device rows, binds one DataList item per group, and each item binds its
 * own grid. The row handler reads the grouping mode back from ViewState to show or hide one
 * column, so that value must be set before binding.
 */
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using YYControls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Report {
  /// <summary>
  /// 庫存詳細頁面，進行查詢
  /// </summary>
  public partial class InventoryDetail : System.Web.UI.Page {

    /// <summary>
    /// 用戶端
    /// </summary>
    private DeviceManagerClient client = DataPool.DevClient;
    /// <summary>
    /// 語言列表
    /// </summary>
    private List<string> langs = new List<string>() { "en-us", "zh-cn", "zh-tw" };

    /// <summary>
    /// 頁面初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e) {
      //檢测是否来自下载请求
      string download = this.Request.QueryString["download"];
      // A download request never runs InitData, so the page only streams a file and binds no
      // controls.
      if (!string.IsNullOrEmpty(download) && download == "true") {
        string resultId = this.Request.QueryString["id"];
        string type = this.Request.QueryString["t"];
        // Only "csv" selects CSV; any other value of t, including a missing one, falls through to
        // the PDF download.
        if (type == "csv")
          this.downloadCsv(this.Response, resultId);
        else
          CommonMethods.UrlDownloadPdfFile(this.Page, resultId, "", true);
      } else {
        // Postbacks skip InitData and rely on ViewState to restore the bound controls.
        if (!this.IsPostBack) {
          this.InitData();
        }
      }
    }

    /// <summary>
    /// 下载csv
    /// </summary>
    /// <param name="response"></param>
    /// <param name="id"></param>
    private void downloadCsv(System.Web.HttpResponse response, string id) {
      var model = this.client.GetReportResultInfoById(id);
      // A missing report result still produces a file, with no rows and the fallback name
      // "report".
      var datas = model == null ? new List<InventoryDeviceData>() : GetInventoryDeviceDataList(model._id);
      CommonMethods.UrlDownloadCsvFile_Inventory(response, model == null ? "report" : model.Name, datas);
    }

    /// <summary>
    /// 点击下载csv
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnDownloadCsv_Click(object sender, EventArgs e) {

    }

    /// <summary>
    /// 点击下载pdf
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnDownload_Click(object sender, EventArgs e) {
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData() {
      string resultId = this.Request.QueryString["id"];
      // Without an id there is nothing to download, so both buttons are hidden and nothing is
      // bound.
      if (string.IsNullOrEmpty(resultId)) {
        this.btnDownload.Visible = false;
        this.btnDownloadCsv.Visible = false;
        return;
      }
      resultId = Server.HtmlDecode(Server.HtmlEncode(resultId));

      // showbtn=false hides the download buttons, while the report is still shown.
      if (!string.IsNullOrEmpty(this.Request.QueryString["showbtn"])) {
        string showbtn = this.Request.QueryString["showbtn"];
        if (showbtn == "false") {
          this.btnDownload.Visible = false;
          this.btnDownloadCsv.Visible = false;
        }
      }

      // Returns null for an unknown id, which the next check handles by leaving the page unbound.
      ReportResultInfo reportResult = client.GetReportResultInfoById(resultId);

      if (reportResult == null) {
        this.btnDownload.Visible = false;
        return;
      }

      this.Title = reportResult.Name;
      // The PDF path is the temp folder returned by the client joined with the result id, for
      // example folder\abc.pdf for id abc.
      string pdfFilePath = string.Format("{0}\\{1}.pdf", client.ReadReportPdfTempFiles(), reportResult._id);
      this.ViewState["reportResult"] = reportResult;
      this.ViewState["filePath"] = pdfFilePath;
      this.ViewState["fileName"] = reportResult.Name;

      // DetailView must run after the ViewState values above are stored, because the row handler
      // depends on ViewState during the same binding pass.
      this.DetailView(reportResult);
    }

    /// <summary>
    /// 获取InventoryDeviceData 列表
    /// </summary>
    /// <param name="resultId"></param>
    /// <returns></returns>
    private List<InventoryDeviceData> GetInventoryDeviceDataList(string resultId) {
      // A null from the client becomes an empty list, so callers can enumerate the result without
      // a null check.
      var data = this.client.GetRrportInventoryDeviceDatas(resultId);
      if (data == null)
        data = new List<InventoryDeviceData>();
      return data;
    }

    /// <summary>
    /// 详情
    /// </summary>
    /// <param name="reportResult"></param>
    private void DetailView(ReportResultInfo reportResult) {
      //報表信息
      ReportInfo reportInfo = client.GetReportInfoById(reportResult.ReportId);
      //讀取報表設置欄位，用於控制子表格顯示
      ViewState["reportGroupBy"] = reportInfo.GroupBy.ToString();
      // The reportGroupBy value stored just above must already exist before DataBind below,
      // because GridList_PreRender reads it for every row.
      DownListGroupBy.SelectedIndex = DownListGroupBy.Items.IndexOf(DownListGroupBy.Items.FindByValue(reportInfo.GroupBy.ToString()));
      lbTitle.Text = reportResult.Name;

      List<InventoryViewData> dataSource = new List<InventoryViewData>();

      List<InventoryDeviceData> inventoryDatas = this.GetInventoryDeviceDataList(reportResult._id);
      if (inventoryDatas != null && inventoryDatas.Any()) {
        #region 分組

        //分組
        Dictionary<string, List<InventoryDeviceData>> groupData;
        // Only ModelName groups by Model, and every other GroupBy value groups by PBSN. For
        // example, the models A, A, B, A, C give three groups: A with 3 rows, B with 1 and C with
        // 1.
        if (reportInfo.GroupBy == GroupByKind.ModelName)
          groupData = inventoryDatas.GroupBy(t => t.Model).ToDictionary(t => t.Key, t => t.ToList());
        else
          groupData = inventoryDatas.GroupBy(t => t.PBSN).ToDictionary(t => t.Key, t => t.ToList());

        foreach (var key in groupData.Keys) {
          var tmpData = new InventoryViewData();
          tmpData.inventorys = groupData[key];

          // GroupBy never yields an empty group, so index 0 always exists, and the group's probe
          // fields are taken from its first row.
          var firstData = tmpData.inventorys[0];
          tmpData.groupBy = reportInfo.GroupBy;
          tmpData.pbsn = firstData.PBSN;
          // In model grouping, probeName holds the model name, which matches the Model header text
          // set in DataList_ItemDataBound.
          tmpData.probeName = tmpData.groupBy == GroupByKind.ModelName ? firstData.Model : firstData.ProbeName;
          tmpData.ip = firstData.ProbeIP;
          tmpData.mac = firstData.ProbeMAC;
          tmpData.location = firstData.ProbeLocation;
          // total is the number of device rows in the group, for example 3 for model A in the
          // example above.
          tmpData.total = tmpData.inventorys.Count;

          dataSource.Add(tmpData);
        }
        #endregion
      }

      DataList.DataSource = dataSource;
      // Binding raises DataList_ItemDataBound once per group, and that handler binds the nested
      // grid.
      DataList.DataBind();

      //设置stats为ready_to_print 打印清单不加载
      System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetUniqueScriptName(), "window.status = 'ready_to_print';", true);
    }

    #region Event
    /// <summary>
    /// DetailViewDataList
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void DataList_ItemDataBound(object sender, DataListItemEventArgs e) {
      DataListItem item = e.Item;
      // Header, footer and separator items carry no InventoryViewData, so only data items are
      // processed.
      if (item.ItemType == ListItemType.AlternatingItem || item.ItemType == ListItemType.Item) {
        InventoryViewData inventoryViewData = item.DataItem as InventoryViewData;

        Label lblIPTitle = item.FindControl("lblIPTitle") as Label;
        Label lblIP = item.FindControl("lblIP") as Label;
        Label lblMacTitle = item.FindControl("lblMacTitle") as Label;
        Label lblMac = item.FindControl("lblMac") as Label;
        Label lblLocationTitle = item.FindControl("lblLocationTitle") as Label;
        Label lblLocation = item.FindControl("lblLocation") as Label;
        Label lblTitle = item.FindControl("lblTitle") as Label;

        // A model group can span several probes, so the labels for the single probe IP, MAC and
        // location are hidden.
        if (inventoryViewData.groupBy == GroupByKind.ModelName) {
          lblIPTitle.Visible = false;
          lblIP.Visible = false;
          lblMacTitle.Visible = false;
          lblMac.Visible = false;
          lblLocationTitle.Visible = false;
          lblLocation.Visible = false;
          lblTitle.Text = Resources.Messages.Global_DHeader_Model;
        }
        else {
          lblTitle.Text = Resources.Messages.DiscoverAndProbeSetting_probeName;
        }

        // Binding this grid raises GridList_PreRender for each of its rows.
        SmartGridView grid = item.FindControl("gvList") as SmartGridView;
        grid.DataSource = inventoryViewData.inventorys;
        grid.DataBind();
      }
    }

    /// <summary>
    /// 列表項在bind後觸發，賦值
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void GridList_PreRender(object sender, GridViewRowEventArgs e) {
      GridViewRow item = e.Row;
      //行綁定設備數據顯示
      if (item.RowType == DataControlRowType.DataRow) {
        // Each label is filled through CommonMethods helpers that format a value for display, such
        // as ShowNullText for fields that may be empty.
        InventoryDeviceData dataItem = item.DataItem as InventoryDeviceData;
        System.Web.UI.WebControls.Label devIP = item.FindControl("LinkToDevWeb") as System.Web.UI.WebControls.Label;
        System.Web.UI.WebControls.Label devViewDetail = item.FindControl("LinkToDevInfo") as System.Web.UI.WebControls.Label;
        System.Web.UI.WebControls.Label label2 = item.FindControl("LabFW") as System.Web.UI.WebControls.Label;
        System.Web.UI.WebControls.Label label3 = item.FindControl("LabHW") as System.Web.UI.WebControls.Label;
        System.Web.UI.WebControls.Label label4 = item.FindControl("LabSNum") as System.Web.UI.WebControls.Label;
        System.Web.UI.WebControls.Label label5 = item.FindControl("LabSNMPPriv") as System.Web.UI.WebControls.Label;
        System.Web.UI.WebControls.Label label6 = item.FindControl("LbtnDevType") as System.Web.UI.WebControls.Label;

        devIP.Text = dataItem.IP;
        devViewDetail.Text = RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.ShowNullText(dataItem.Name);
        // The device type text is derived from both the product name and the IsCustom flag.
        label6.Text = RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetDevType(dataItem.ProductName, dataItem.IsCustom);

        label5.Text = RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.GetSNMPPriv(dataItem.IsRO);

        label2.Text = RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.ShowNullText(dataItem.FWVersion);
        label3.Text = RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.ShowNullText(dataItem.HWVersion);
        label4.Text = RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.ShowNullText(dataItem.SerialNumber);
      }
      //行綁定顯示 ModelName列
      if (item.RowType == DataControlRowType.DataRow || item.RowType == DataControlRowType.Header) {
        string groupByStr = this.ViewState["reportGroupBy"] as string;
        // If the grouping value is missing or does not parse, the cell keeps the visibility set in
        // the markup.
        if (!string.IsNullOrEmpty(groupByStr)) {
          GroupByKind groupBy = GroupByKind.None;
          if (Enum.TryParse<GroupByKind>(groupByStr, out groupBy)) {
            // Cell 10 is shown only when grouping by model name.
            item.Cells[10].Visible = groupBy == GroupByKind.ModelName;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// 語言設定
    /// </summary>
    protected override void InitializeCulture() {
      //先获取url的语言设置
      string reqLang = Request.QueryString["lang"];
      // InitializeCulture runs before Page_Load, so a valid lang in the query string overrides the
      // cookie for this request. Only the three listed culture names are accepted from the URL.
      if (!string.IsNullOrEmpty(reqLang) && langs.Contains(reqLang)) {
        RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.SetCurrentCulture(reqLang);
      } else {
        // The cookie value is passed on without being checked against langs, and en-us is used
        // only when no cookie language exists.
        string lang = RennoNor.MitaLix.CoreServerWeb.Common.Preferences.LoadLanguageFromCookie();
        if (lang != null) {
          RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.SetCurrentCulture(lang);
        } else {
          RennoNor.MitaLix.CoreServerWeb.Common.CommonMethods.SetCurrentCulture("en-us");
        }
      }
    }

    /// <summary>
    /// 显示数据定义
    /// </summary>
    private class InventoryViewData {
      /// <summary>
      /// 设备數量
      /// </summary>
      public int total { get; set; }
      /// <summary>
      /// PBSN
      /// </summary>
      public string pbsn { get; set; }
      /// <summary>
      /// 探測器名稱
      /// </summary>
      public string probeName { get; set; }
      /// <summary>
      /// 探測器MAC
      /// </summary>
      public string mac { get; set; }
      /// <summary>
      /// 探測器IP
      /// </summary>
      public string ip { get; set; }
      /// <summary>
      /// 探測器位置
      /// </summary>
      public string location { get; set; }
      /// <summary>
      /// 分組方式
      /// </summary>
      public GroupByKind groupBy { get; set; }
      /// <summary>
      /// 盤點數據
      /// </summary>
      public List<InventoryDeviceData> inventorys { get; set; }
    }
  }
}
