namespace RennoNor.MitaLix.CoreServerWeb
{
	public partial class EmailAction
	{
		protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.ScriptManager ScriptManager1;
		protected global::System.Web.UI.HtmlControls.HtmlImage Img1;
		protected global::System.Web.UI.WebControls.Label Label34;
		protected global::System.Web.UI.WebControls.Label LabelSuccess;
		protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
		protected global::System.Web.UI.WebControls.Label Label1;
		protected global::System.Web.UI.WebControls.Label alertMsg;
		protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
		protected global::System.Web.UI.UpdatePanel UpdatePanel3;
		protected global::System.Web.UI.WebControls.Label Label4;
		protected global::System.Web.UI.WebControls.TextBox TxtPwd;
		protected global::System.Web.UI.WebControls.Label validateMsgNewPass;
		protected global::System.Web.UI.WebControls.TextBox TxtRepeatPwd;
		protected global::System.Web.UI.WebControls.Label validateMsgRepeatPass;
		protected global::System.Web.UI.WebControls.LinkButton passSave;
		protected global::System.Web.UI.WebControls.Label Label2;
		protected global::System.Web.UI.WebControls.DataList DlistOpenID;
	}
}
