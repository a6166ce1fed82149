/*
 * Keeps the SMTP server settings as a single document in the "Email_SMTPServer" collection.
 * GetEmailSeverSetting reads whatever document the collection holds. Save updates that stored
 * document in place when one exists and inserts the given settings only when none does, so
 * repeated saves keep one record with a stable _id.
 */
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    public class EmailServerSettingsAccess
    {
        static MongoCollection<EmailServerSettings> dataCollection;

        static EmailServerSettingsAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<EmailServerSettings>("Email_SMTPServer");
        }

        public static EmailServerSettings GetEmailSeverSetting()
        {
            // Query.Null applies no filter, so this returns the first document the server yields,
            // or null when the collection is empty.
            return MongoDBOP.DBFindOne<EmailServerSettings>(dataCollection, Query.Null);
        }

        public static void Save(EmailServerSettings setting)
        {
            if (setting != null)
            {
                // Reading the stored record first is what keeps a second settings document from
                // being inserted.
                EmailServerSettings settingOld = GetEmailSeverSetting();
                if (settingOld != null)
                {
                    // Every field is copied as is, so a null or empty value in setting overwrites
                    // the stored one; the stored _id is kept.
                    settingOld.SMTPServerHost = setting.SMTPServerHost;
                    settingOld.SMTPServerPort = setting.SMTPServerPort;
                    settingOld.IsNeedAuthentication = setting.IsNeedAuthentication;
                    settingOld.SSL = setting.SSL;
                    settingOld.EncodingType = setting.EncodingType;
                    settingOld.FromDisplayName = setting.FromDisplayName;
                    settingOld.FromEmailAddress = setting.FromEmailAddress;
                    settingOld.FromUsername = setting.FromUsername;
                    settingOld.FromPassword = setting.FromPassword;
                    MongoDBOP.DBSave<EmailServerSettings>(dataCollection, settingOld);
                }
                else
                {
                    // A new id is made only when the caller left it empty; a caller-supplied _id
                    // is inserted unchanged.
                    if (string.IsNullOrEmpty(setting._id))
                    {
                        setting._id = Helper.GetMongoId();
                    }
                    MongoDBOP.DBInsert<EmailServerSettings>(dataCollection, setting);
                }
            }
        }
    }
}
