/*
 * Handles the return leg of an OpenID login inside a user control. On every load it asks
 * DotNetOpenAuth whether the current request carries a provider's assertion. When authentication
 * succeeded, it reads the identifier, the provider endpoint and any Simple Registration claims
 * into locals. The device manager client is static, so one instance is shared by all requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using DotNetOpenAuth.OpenId.RelyingParty;
using DotNetOpenAuth.OpenId;
using DotNetOpenAuth.OpenId.Extensions.SimpleRegistration;
using RennoNor.MitaLix.CoreServerWeb.Project;
using RennoNor.MitaLix.CoreServerWeb.Project.Model;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    public class OpenIDLoginForm : System.Web.UI.UserControl
    {
        static DeviceManagerClient client = DataPool.DevClient;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Providers are requested only on the first load, not on postbacks.
            if (!IsPostBack)
            {
                client.GetAllOpenIDProvider();
            }

            OpenIdRelyingParty openId = new OpenIdRelyingParty();
            // GetResponse inspects the current HTTP request and returns null when it is not an
            // OpenID assertion, so ordinary page views skip the switch.
            IAuthenticationResponse response = openId.GetResponse();

            if (null != response)
            {
                // Only Authenticated is handled; Canceled, Failed and other statuses pass through
                // with no action.
                switch (response.Status)
                {
                    case AuthenticationStatus.Authenticated:
                        IDictionary<string, string> ReturnDic = response.GetCallbackArguments();
                        String responsemail = response.FriendlyIdentifierForDisplay;
                        // The as-cast yields null when the provider sent no Simple Registration
                        // response, which skips the claim block.
                        ClaimsResponse providerresponse = response.GetExtension(typeof(ClaimsResponse)) as ClaimsResponse;
                        if (providerresponse != null)
                        {

                            String nickname = providerresponse.Nickname;
                            String email = providerresponse.MailAddress;
                            String language = providerresponse.Language;
                            String fullname = providerresponse.FullName;
                            bool issignedByProvider = providerresponse.IsSignedByProvider;

                            String endpointdata = nickname + email + language + fullname + issignedByProvider;
                            String emailaddress = providerresponse.Email;

                        }
                        // ClaimedIdentifier converts to the user's identifier string, while
                        // Provider.Uri is the endpoint that issued the assertion.
                        string ProviderCode = (string)response.ClaimedIdentifier;//判斷是openidProvider
                        string ProviderCode2 = response.Provider.Uri.ToString();

                        
                        break;
                }
            }
        }
    }
}
