/*
 * User control holding a loading image and a label; Page_Load is empty, so it adds no server-side
 * behaviour.
 */
using System;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
	public class Dashloading : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Image ImgLoading;

		protected System.Web.UI.WebControls.Label LabLoad;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
