namespace RennoNor.MitaLix.CoreServerWeb.Web.Report {

  public partial class InventoryDetail {

    /// <summary>
    /// Image9 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Image Image9;

    /// <summary>
    /// Label1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label1;

    /// <summary>
    /// lbTitle control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbTitle;

    /// <summary>
    /// UpdatePanel1 control.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    /// <summary>
    /// btnDownload control.
    /// </summary>
    protected global::System.Web.UI.WebControls.LinkButton btnDownload;

    /// <summary>
    /// btnDownloadCsv control.
    /// </summary>
    protected global::System.Web.UI.WebControls.LinkButton btnDownloadCsv;

    /// <summary>
    /// Label4 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label Label4;

    /// <summary>
    /// DownListGroupBy control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList DownListGroupBy;

    /// <summary>
    /// UpdatePanel7 control.
    /// </summary>
    protected global::System.Web.UI.UpdatePanel UpdatePanel7;

    /// <summary>
    /// DataList control.
    /// </summary>
    protected global::System.Web.UI.WebControls.DataList DataList;
  }
}
