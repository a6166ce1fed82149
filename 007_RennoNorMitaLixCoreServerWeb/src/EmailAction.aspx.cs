/*
 * Shows the outcome of an emailed link whose code arrives as the "code" query value, and hosts the
 * password-reset and OpenID-activation forms that some outcomes reveal. Page_Load turns the code
 * into a numeric result with CheckEmailCode, unless the session marks a return from an OpenID
 * login, in which case the binding result is mapped to the same codes. Each code fills
 * LabelSuccess or alertMsg and registers a script that switches which div is visible. OpenID_Click
 * sets the session flags that the next load reads. passReset_Click uses emailCodeId, which
 * Page_Load sets earlier in the same request.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.BaseService;

namespace RennoNor.MitaLix.CoreServerWeb
{
	public partial class EmailAction : Common.BasePage
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			// Read again on every request, postbacks included, so passReset_Click sees the current
			// code.
			emailCodeId = Request["code"];
			if(!IsPostBack)
			{
				// Only the first, non-postback load stores the code; the OpenID binding call reads
				// this copy.
				ViewState["OpenIDemailCode"] = emailCodeId;
			}
			if (string.IsNullOrEmpty(emailCodeId))
			{
				alertMsg.Text = Resources.Messages.EmailAction_Invalid;
			}
			else if (DataPool.BaseClient.GetCoreServerStatus() == CoreRunStatus.NoDBService)
			{
				alertMsg.Text = Resources.Messages.Global_NoDatabase;
			}
			else
			{
				// Result codes handled below: -1, -2, 11 expired; 21, 22, 24, 31 invalid; 10, 12
				// activation; 20, 23 verification; 30 reset; 33 OpenID; 44 failure. Any other
				// value sets no text and registers no script.
				int r = DataPool.DevClient.CheckEmailCode(emailCodeId);
				var emailOpenID = CommonMethods.GetSession("SESSION_EMAIL_OPENID") as string;
				// OpenID_Click sets this flag before leaving for the provider, so a load with it
				// set treats the request as an OpenID return.
				if(emailOpenID != null && emailOpenID == "true")
				{
					OpenIDState opIDEnum = CommonMethods.OpenID_Response_Binding(Convert.ToString(ViewState["OpenIDemailCode"]), CommonMethods.GetSession("SESSION_OPENIDPROVIDERID") as string);
					// NULL keeps the CheckEmailCode result; any other state overwrites it, e.g.
					// AccountDisabled becomes 22 and shows the invalid message.
					if (opIDEnum != OpenIDState.NULL)
					{
						switch (opIDEnum)
						{
							case OpenIDState.NoAccount:
								r = 11;
								break;
							case OpenIDState.AlreadyBind:
								r = 12;
								break;
							case OpenIDState.BindSuccess:
								r = 10;
								break;
							case OpenIDState.Failed:
								r = 44;
								break;
							case OpenIDState.AccountDisabled:
								r = 22;
								break;
							default:
								r = 44;
								break;
						}
						string str = "<script>$('#alreadyDiv').show();$('#activeOpenIDDiv').hide();$('#errorDiv').hide();$('#resetPassDiv').hide();</script>";
						// Registered only for the success codes 10 and 12: the error script later in
						// this request uses the same type and an empty key, and ClientScriptManager
						// keeps only the first script for a given type and key.
						if (r == 10 || r == 12)
							Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "", str, false);
					}
				}
				// Failure branches only set alertMsg and fall through to the error script at the
				// end; success branches return early so that script is never added.
				if (r == -1)
				{
					alertMsg.Text = Resources.Messages.EmailAction_Expired;
				}
				else if (r == -2)
				{
					alertMsg.Text = Resources.Messages.EmailAction_Expired;
				}
				else if (r == 11)
				{
					alertMsg.Text = Resources.Messages.EmailAction_Expired;
				}
				else if (r == 12)
				{
					LabelSuccess.Text = Resources.Messages.RegisterActivate_activatedAlready;
					return;
				}
				else if (r == 10)
				{
					LabelSuccess.Text = Resources.Messages.RegisterActivate_activateSuccess;
					Img1.Src = "Images/alertOk.png";
					return;
				}
				else if (r == 21)
				{
					alertMsg.Text = Resources.Messages.EmailAction_Invalid;
				}
				else if (r == 22)
				{
					alertMsg.Text = Resources.Messages.EmailAction_Invalid;
				}
				else if (r == 23)
				{
					LabelSuccess.Text = Resources.Messages.EmailAction_verifiedAl;
					return;
				}
				else if (r == 24)
				{
					alertMsg.Text = Resources.Messages.EmailAction_Invalid;
				}
				else if (r == 20)
				{
					LabelSuccess.Text = Resources.Messages.EmailAction_verifiedSuccess;
					Img1.Src = "Images/alertOk.png";
					return;
				}
				else if (r == 31)
				{
					alertMsg.Text = Resources.Messages.EmailAction_Invalid;
				}
				else if (r == 30)// Reset password
				{
					// Both labels are filled here because passReset_Click sets no text and only
					// switches which div is visible.
					Img1.Src = "Images/alertOk.png";
					LabelSuccess.Text = Resources.Messages.ForgetPassResetSuccess;
					alertMsg.Text = Resources.Messages.ForgetPassResetError;
					string str = "<script>$('#alreadyDiv').hide();$('#resetPassDiv').show();</script>";
					Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "", str, false);
					return;
				}
				else if (r == 33) // Active OpenID
				{
					// The DataList is bound only for a non-empty provider list;
					// DlistOpenID_ItemDataBound then fills each link.
					var openIDList = client.GetAllOpenIDProvider();
					if (openIDList != null && openIDList.Any())
					{
						DlistOpenID.DataSource = openIDList;
						DlistOpenID.DataBind();
					}
					string str = "<script>$('#alreadyDiv').hide();$('#activeOpenIDDiv').show();</script>";
					Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "", str, false);
					return;
				}
				else if (r == 44)
				{
					alertMsg.Text = "账户验证失败！";
				}
			}
			// Reached by the empty-code and no-database cases too, so those also show the error
			// div.
			if (!string.IsNullOrEmpty(alertMsg.Text))
			{
				string str = "<script>$('#alreadyDiv').hide();$('#errorDiv').show();</script>";
				Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "",str , false);
			}
		}
		/// <summary>
		/// A static field initializer runs once for the type, so every request shares this client.
		/// </summary>
		private static DeviceManager.DeviceManagerClient client = Common.DataPool.DevClient;
		protected void DlistOpenID_ItemDataBound(object sender, DataListItemEventArgs e)
		{
			DataListItem item = e.Item;
			if(item.ItemType == ListItemType.AlternatingItem || item.ItemType == ListItemType.Item)
			{
				OpenIDView opv = item.DataItem as OpenIDView;
				var btn = item.FindControl("LbtnOpenLink") as LinkButton;
				// The provider URL and id ride on the button and are read back by OpenID_Click.
				btn.CommandArgument = opv.Url;
				btn.CommandName = opv._id;
				btn.ToolTip = opv.Name;
				btn.Text = opv.Abb;
			}
		}
		protected void OpenID_Click(object sender, EventArgs e)
		{
			var temp = sender as LinkButton;
			var OpenIDURL = temp.CommandArgument;
			// A button with an empty URL does nothing.
			if (!string.IsNullOrEmpty(OpenIDURL))
			{
				CommonMethods.SetSession("SESSION_EMAIL_OPENID", "true");
				CommonMethods.SetSession("SESSION_OPENIDPROVIDERID",temp.CommandName);
				CommonMethods.OpenId_Request(OpenIDURL);
			}
		}
		protected void LinkButton1_Click(object sender, EventArgs e)
		{
			Response.Redirect(string.Format("~/{0}", Constant.UserLogin));
		}

		protected void passReset_Click(object sender, EventArgs e)
		{
			// Length is checked after trimming: "  abcd " becomes "abcd", 4 characters, and is
			// rejected as shorter than 5.
			string newPass = TxtPwd.Text.Trim();
			if (string.IsNullOrEmpty(newPass))
			{
				validateMsgNewPass.Text= Resources.Messages.ValidateRequired;
				validateMsgNewPass.Visible = true;
				return;
			}
			if (newPass.Length < 5)
			{
				validateMsgNewPass.Text = Resources.Messages.ForgetPassPasslength;
				validateMsgNewPass.Visible = true;
				return;
			}
			else
				validateMsgNewPass.Visible = false;
			string repPass = TxtRepeatPwd.Text.Trim();
			if (string.IsNullOrEmpty(repPass))
			{
				validateMsgRepeatPass.Text=Resources.Messages.ValidateRequired;
				validateMsgRepeatPass.Visible = true;
				return;
			}
			if (repPass.Length < 5)
			{
				validateMsgRepeatPass.Text = Resources.Messages.ForgetPassPasslength;
				validateMsgRepeatPass.Visible = true;
				return;
			}
			if (repPass != newPass)
			{
				validateMsgRepeatPass.Text = Resources.Messages.ForgetPassNotmatch;
				validateMsgRepeatPass.Visible = true;
				return;
			}
			else
				validateMsgRepeatPass.Visible = false;
			string emailCode = emailCodeId;
			int r = DataPool.DevClient.ResetUserAccountPassword(emailCode, newPass);
			string str;
			if(r == 0)
			{
				str = "$('#resetPassDiv').hide();$('#alreadyDiv').show();";
				Page.ClientScript.RegisterStartupScript(this.Page.ClientScript.GetType(), "", str, false);
				// Registered through ScriptManager with a unique key so it runs after the
				// UpdatePanel's partial postback.
				ScriptManager.RegisterStartupScript(passSave, passSave.GetType(), CommonMethods.GetUniqueScriptName(), str, true);
			}
			else
			{
				str = "$('#resetPassDiv').hide();$('#errorDiv').show();";
				ScriptManager.RegisterStartupScript(passSave, passSave.GetType(), CommonMethods.GetUniqueScriptName(), str, true);
			}
		}
		private string emailCodeId;
	}
}
