/*
 * Supplies culture helpers. AvailableCultures lists the UI languages the site can offer by
 * scanning the bin folder for satellite resource assemblies and reading each one's culture from
 * its full assembly name. CurrentCulture reports the current thread's UI culture name. Each list
 * entry has the form name|NativeName, with the first letter of the native name capitalized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Resources;
using System.IO;

namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    public class Tools
    {
        /// <summary>
        /// 获取系统可用的多语言文件，会包括InvariantCulture（英文）
        /// </summary>
        public static string[] AvailableCultures
        {
            get
            {
                ResourceManager resourceManager = new ResourceManager("Resources.Messages", System.Reflection.Assembly.Load("App_GlobalResources"));
                string[] dllPaths = Directory.GetFiles(Path.Combine(Settings.RootDirectory, "bin"), "RennoNor.MitaLix.CoreServerWeb.resources.dll", SearchOption.AllDirectories);
                List<string> cultures = new List<string>();
                // zh-tw is added unconditionally, before and regardless of the scan.
                System.Globalization.CultureInfo twculture = new System.Globalization.CultureInfo("zh-tw");
                cultures.Add(twculture.Name + "|" + UppercaseInitial(twculture.NativeName));
                foreach (string path in dllPaths)
                {
                    try
                    {
                        // A satellite that fails to load, or whose name cannot be parsed, is
                        // skipped without any report.
                        Assembly satelliteAssembly = Assembly.ReflectionOnlyLoadFrom(path);
                        string name = satelliteAssembly.FullName;
                        // Takes the text between "Culture=" and the next comma; for example, "...,
                        // Culture=fr, PublicKeyToken=null" gives "fr".
                        int tempIndex = name.IndexOf("Culture=");
                        name = name.Substring(tempIndex + 8);
                        tempIndex = name.IndexOf(',');
                        name = name.Substring(0, tempIndex);
                        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(name);
                        StringBuilder builder = new StringBuilder();
                        builder.Append(culture.Name);
                        builder.Append("|");
                        builder.Append(UppercaseInitial(culture.NativeName));
                        cultures.Add(builder.ToString());
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // The culture name leads each entry, so sorting the whole strings orders the list
                // by culture name.
                cultures.Sort();
                return cultures.ToArray();
            }
        }

        private static String UppercaseInitial(string value)
        {
            if (value.Length > 0)
            {
                // Only the first character is upper-cased, using the current culture's rules, and
                // the rest is kept as is, so "français" becomes "Français".
                return value[0].ToString().ToUpper(System.Globalization.CultureInfo.CurrentCulture) + value.Substring(1);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 当前语言
        /// </summary>
        public static string CurrentCulture
        {
            get
            {
                return System.Globalization.CultureInfo.CurrentUICulture.Name;
            }
        }

    }
}
