namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ImgRdoBtn
    {
        protected global::System.Web.UI.WebControls.Image ImgOn;

        protected global::System.Web.UI.WebControls.Image ImgOff;

        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    }
}
