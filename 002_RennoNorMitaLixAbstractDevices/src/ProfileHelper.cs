/*
 * Loads profile definitions from a culture-specific XML template and answers lookups of a
 * profile's display name, description and difference flag. InitProfileAccess parses the template
 * for the culture held in the static culture field and caches the parsed entries in profileDic
 * under that culture. The name and description lookups set that field and trigger a load the first
 * time a culture is requested. GetProfileIsDifferent never loads and reads whichever culture was
 * set last. Entries are keyed by the profile value joined to its comma-separated OIDs, and lookups
 * scan those keys by prefix or substring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices
{
    public class ProfileAccess
    {
        /// <summary>
        /// The outer key is the culture. The inner key is ProfileNameValue followed directly by the
        /// comma-joined OIDs, so value "P1" with OIDs "1.2,1.3" gives "P11.2,1.3".
        /// </summary>
        static Dictionary<string, Dictionary<string, ProfileHelper>> profileDic = new Dictionary<string, Dictionary<string, ProfileHelper>>();
        /// <summary>
        /// InitProfileAccess reads this field to choose the template, so it must be set before each
        /// load, and it keeps the last loaded culture afterward.
        /// </summary>
        public static string culture = "en-us";

        static ProfileAccess()
        {
            InitProfileAccess();  
        }


        public static void InitProfileAccess()
        {
            Dictionary<string, ProfileHelper> tempDic = new Dictionary<string, ProfileHelper>();
            // "en-us" uses the plain label "ProfileModuleManaged"; any other culture is appended,
            // so "fr-fr" gives "ProfileModuleManaged.fr-fr".
            string strLabel = string.Format("ProfileModuleManaged{0}", (culture == "en-us" ? "" : string.Format(".{0}", culture)));
            string strBaseContent = TemplateAccess.GetTemplateContentByLabel(RennoNor.MitaLix.CoreServerData.TemplateCategory.Other, strLabel);
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.LoadXml(strBaseContent);
            }
            catch
            { 
                // When the content cannot be parsed, nothing is cached, so a later name or
                // description lookup for this culture tries to load again.
                return;
            }

            XmlNodeList xmlNodeList = xmlDoc.SelectNodes("/Profiles/Profile");
            string key = "";
            foreach (XmlNode item in xmlNodeList)
            {
                ProfileHelper helper = new ProfileHelper();
                // ProfileNameText and ProfileNameValue are required; if either is missing, this
                // line throws and the method does not catch it.
                helper.Name = item.Attributes["ProfileNameText"].Value;
                helper.IsDifferent = false;
                key = item.Attributes["ProfileNameValue"].Value;
                if (item.Attributes["IsDifferent"] != null)
                {
                    helper.IsDifferent = CommonUtils.ObjectToBool(item.Attributes["IsDifferent"].Value);
                }
                if (item.Attributes["Description"] != null)
                {
                    helper.Description = item.Attributes["Description"].Value;
                }
                List<string> oids = new List<string>();
                // The OIDs come from the children of the profile's first child node, and each
                // child must carry an oid attribute.
                foreach (XmlNode child in item.ChildNodes[0].ChildNodes)
                {
                    oids.Add(child.Attributes["oid"].Value);
                }
                helper.Oids = string.Join(",", oids.ToArray());

                string dickey = string.Format("{0}{1}", key, helper.Oids);
                // If the same key appears twice, the profile read last is kept.
                tempDic[dickey] = helper;
            }
            profileDic[culture] = tempDic;
        }


        public static string GetProfileNameText(string profileName, string strculture)
        {
            if (!string.IsNullOrEmpty(profileName))
            {
                strculture = string.IsNullOrEmpty(strculture) ? "en-us" : strculture;
                // The culture's profiles are loaded only the first time that culture is requested.
                if (!profileDic.ContainsKey(strculture))
                {
                    culture = strculture;
                    InitProfileAccess();
                }
                // If loading failed, an empty dictionary is scanned and the name is returned
                // unchanged.
                foreach (KeyValuePair<string, ProfileHelper> item in profileDic.ContainsKey(strculture) ? profileDic[strculture] : new Dictionary<string, ProfileHelper>())
                {
                    // This is a prefix match in dictionary order, so "P1" also matches a key that
                    // starts with "P10", and the first matching entry wins.
                    if (!string.IsNullOrEmpty(profileName) && item.Key.ToString().IndexOf(profileName) == 0)
                    {
                        return item.Value.Name;
                    }
                }
            }
            return profileName;
        }

        /// <summary>
        /// Uses the current static culture without loading it. Returns true only when a cached key
        /// contains both the name and the OID string anywhere in it; otherwise returns false.
        /// </summary>
        public static bool GetProfileIsDifferent(string profileName, string oids)
        {
            if (!string.IsNullOrEmpty(profileName) && !string.IsNullOrEmpty(oids))
            {
                foreach (KeyValuePair<string, ProfileHelper> item in profileDic.ContainsKey(culture) ? profileDic[culture] : new Dictionary<string, ProfileHelper>())
                {
                    if (item.Key.ToString().Contains(profileName)  && item.Key.ToString().Contains(oids))
                    {
                        return item.Value.IsDifferent;
                    }
                }
            }
            return false;
        }

        public static string GetProfileDescription(string profileName, string strculture)
        {
            if (!string.IsNullOrEmpty(profileName))
            {
                strculture = string.IsNullOrEmpty(strculture) ? "en-us" : strculture;
                if (!profileDic.ContainsKey(strculture))
                {
                    culture = strculture;
                    InitProfileAccess();
                }
                foreach (KeyValuePair<string, ProfileHelper> item in profileDic.ContainsKey(strculture) ? profileDic[strculture] : new Dictionary<string, ProfileHelper>())
                {
                    if (!string.IsNullOrEmpty(profileName) && item.Key.ToString().IndexOf(profileName) == 0)
                    {
                        return item.Value.Description;
                    }
                }
            }
            // A matching profile that has no Description attribute returns null rather than this
            // empty string.
            return String.Empty;
        }
    }

    /// <summary>
    /// Holds one parsed profile entry; Oids contains the profile's OIDs joined by commas.
    /// </summary>
    public class ProfileHelper
    {
        public string Name { get; set; }
        public bool IsDifferent { get; set; }
        public string Description { get; set; }
        public string Oids { get; set; }
    }
}
