namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TaskExecuteSettingsControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOnceTime;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblExecuteTime;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.Label lblExpiredAfter;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divDaily;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label lblDailyTime;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label lblDailyEvery;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Label lblDailyFrom;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.Label lblDailyTo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divWeekly;
        protected global::System.Web.UI.WebControls.Label Label25;
        protected global::System.Web.UI.WebControls.Label lblWeeklyTime;
        protected global::System.Web.UI.WebControls.Label Label14;
        protected global::System.Web.UI.WebControls.Label lblWeeklyDay;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.Label lblWeeklyEvery;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.Label lblWeeklyFrom;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.Label lblWeeklyTo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMonthly;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.Label lblMonthlyTime;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.Label lblMonthlyDay;
        protected global::System.Web.UI.WebControls.Label Label21;
        protected global::System.Web.UI.WebControls.Label lblMonthlyMonth;
        protected global::System.Web.UI.WebControls.Label Label17;
        protected global::System.Web.UI.WebControls.Label lblMonthlyFrom;
        protected global::System.Web.UI.WebControls.Label Label19;
        protected global::System.Web.UI.WebControls.Label lblMonthlyTo;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSpecificDays;
        protected global::System.Web.UI.WebControls.Label Label15;
        protected global::System.Web.UI.WebControls.Label lblSpecificDaysTime;
        protected global::System.Web.UI.WebControls.Label Label23;
        protected global::System.Web.UI.WebControls.Label lblSpecificDaysOn;
    }

    public partial class SingleDevSelect
    {
        protected SearchControl SearchCtrlSingleDev;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectDevDataWrap;
        protected global::YYControls.SmartGridView GridSingleDevs;
        protected global::System.Web.UI.WebControls.HiddenField HFSelectedDevId;
        protected global::System.Web.UI.WebControls.LinkButton LbtnRadioEvt;
    }
}
