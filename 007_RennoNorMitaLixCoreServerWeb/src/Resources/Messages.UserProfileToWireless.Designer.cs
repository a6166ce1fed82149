namespace Resources {
    internal partial class Messages {
        
        internal static string UserProfile_VerificationTitle {
            get {
                return Messages.ResourceManager.GetString("UserProfile_VerificationTitle", Messages.resourceCulture);
            }
        }
        
        internal static string UserProfile_Verified {
            get {
                return Messages.ResourceManager.GetString("UserProfile_Verified", Messages.resourceCulture);
            }
        }
        
        internal static string UserProfile_VESfailed {
            get {
                return Messages.ResourceManager.GetString("UserProfile_VESfailed", Messages.resourceCulture);
            }
        }
        
        internal static string UserProfile_VESsuccess {
            get {
                return Messages.ResourceManager.GetString("UserProfile_VESsuccess", Messages.resourceCulture);
            }
        }
        
        internal static string UserProfile_WrongPassword {
            get {
                return Messages.ResourceManager.GetString("UserProfile_WrongPassword", Messages.resourceCulture);
            }
        }
        
        internal static string ValidateInvalidEmail {
            get {
                return Messages.ResourceManager.GetString("ValidateInvalidEmail", Messages.resourceCulture);
            }
        }
        
        internal static string ValidateRequired {
            get {
                return Messages.ResourceManager.GetString("ValidateRequired", Messages.resourceCulture);
            }
        }
        
        internal static string ValidateWrongCaptcha {
            get {
                return Messages.ResourceManager.GetString("ValidateWrongCaptcha", Messages.resourceCulture);
            }
        }
        
        internal static string VerifyEmail_Subject {
            get {
                return Messages.ResourceManager.GetString("VerifyEmail_Subject", Messages.resourceCulture);
            }
        }
        
        internal static string WarningWillEscalateToCritical {
            get {
                return Messages.ResourceManager.GetString("WarningWillEscalateToCritical", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_APStatus {
            get {
                return Messages.ResourceManager.GetString("Wireless_APStatus", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_APSummary {
            get {
                return Messages.ResourceManager.GetString("Wireless_APSummary", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_ClientCountbyAuthType {
            get {
                return Messages.ResourceManager.GetString("Wireless_ClientCountbyAuthType", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_Clients {
            get {
                return Messages.ResourceManager.GetString("Wireless_Clients", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_isClusterMaster {
            get {
                return Messages.ResourceManager.GetString("Wireless_isClusterMaster", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_Managed {
            get {
                return Messages.ResourceManager.GetString("Wireless_Managed", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_relations {
            get {
                return Messages.ResourceManager.GetString("Wireless_relations", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_TopClientCountbyAP {
            get {
                return Messages.ResourceManager.GetString("Wireless_TopClientCountbyAP", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_TopClientCountbyProtocol {
            get {
                return Messages.ResourceManager.GetString("Wireless_TopClientCountbyProtocol", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_TopClientCountbySSID {
            get {
                return Messages.ResourceManager.GetString("Wireless_TopClientCountbySSID", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_TopWirelessErrorbyDevice {
            get {
                return Messages.ResourceManager.GetString("Wireless_TopWirelessErrorbyDevice", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_TopWirelessTrafficBitbyAP {
            get {
                return Messages.ResourceManager.GetString("Wireless_TopWirelessTrafficBitbyAP", Messages.resourceCulture);
            }
        }
        
        internal static string Wireless_TopWirelessTrafficPacketbyAP {
            get {
                return Messages.ResourceManager.GetString("Wireless_TopWirelessTrafficPacketbyAP", Messages.resourceCulture);
            }
        }
    }
}
