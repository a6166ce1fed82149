namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class MultiTimeSetting
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList DownListRepeatSel;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox TxtEveryDay;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox TxtEveryWeek;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.DropDownList DownListSelMonth;
        protected global::System.Web.UI.WebControls.CheckBoxList CkBoxListMonthes;
        protected global::System.Web.UI.WebControls.Label Label14;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox TxtExecute;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.CheckBoxList CkBoxListWeek;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.DropDownList DownListSelDayRep;
        protected global::System.Web.UI.WebControls.CheckBoxList CkBoxListDays;
        protected global::System.Web.UI.WebControls.Label Label32;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.TextBox TxtDates;
        protected global::System.Web.UI.WebControls.Label Label15;
        protected global::System.Web.UI.UpdatePanel UpdatePanel4;
        protected global::System.Web.UI.WebControls.Calendar CalendarMulti;
        protected global::System.Web.UI.WebControls.LinkButton LbtnPostBack;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.TextBox TxtStartDate;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.RadioButton RBtnTaskEndNever;
        protected global::System.Web.UI.WebControls.RadioButton RBtnTaskEndOnDay;
        protected global::System.Web.UI.WebControls.TextBox TxtEndDate;
    }
}
