/*
 * Renders one profile module of a device template. The device manager client supplies the module's
 * script name, HTML fragment name, managed XML and port count. The HTML file is read into
 * DivControl. JavaScript calls such as showData are queued in Functions and handed to a single
 * initPage startup call, together with the div id, OIDs, XML and sub-pages. Values that must
 * survive postbacks live in ViewState, while FunctionPath, PortCount, DeviceID and Functions last
 * one request only. The order is InitProfileForDeviceModel, which may rewrite DeviceObjectOID,
 * then LoadModuleXML, then InitPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.IO;
using RennoNor.MitaLix.Common.Tools;
using System.Text;
using System.Web.Script.Serialization;

namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template
{
    public class TemplateHandler : System.Web.UI.UserControl
    {
      
        DeviceManagerClient client = Common.DataPool.DevClient;
        /// <summary>
        /// Parsed from ProfileXmlText in LoadModuleXML when the module is not a Result module.
        /// InitPage then reads it to decide whether the managed XML holds data for this module.
        /// </summary>
        RennoNor.MitaLix.Common.ProfileXmlDocument customProfile = new RennoNor.MitaLix.Common.ProfileXmlDocument();
        /// <summary>
        /// Filled instead of customProfile when ModuleType is Result.
        /// </summary>
        RennoNor.MitaLix.Common.ProfileXmlDocument resultProfile = new RennoNor.MitaLix.Common.ProfileXmlDocument();

        /// <summary>
        /// Not kept in ViewState, so queued script calls are emitted only on the request that
        /// queued them.
        /// </summary>
        private List<object> functions=null;
        /// <summary>
        /// Set only by InitView, so InitPage and HasData must run after it or they query a null
        /// path.
        /// </summary>
        private string FunctionPath { get; set; }
        private int PortCount { get; set; }
        /// <summary>
        /// The managed module XML returned by the server, passed unchanged to the client's
        /// initPage.
        /// </summary>
        private string Xml
        {
            get
            {
                return this.ViewState["Xml"] == null ? null : (string)this.ViewState["Xml"];
            }
            set
            {
                this.ViewState["Xml"] = value;
            }
        }
        /// <summary>
        /// Filled only for the APProfile module, with one "[name]html" entry per sub-page.
        /// </summary>
        private string[] XdSubPage
        {
            get
            {
                return this.ViewState["XdSubPage"] == null ? null : (string[])this.ViewState["XdSubPage"];
            }
            set
            {
                this.ViewState["XdSubPage"] = value;
            }
        }

        private List<object> Functions
        {
            get {
                if (functions == null)
                {
                    functions = new List<object>();
                }
                return functions;
            }
            set { functions = value; }
        }
        #region properties
        /// <summary>
        /// 设备型号对象OID,["OID1,OID2,OID3"]
        /// 空值格式为 "[]"
        /// </summary>
        public string DeviceObjectOID
        {
            get
            {
                return this.ViewState["DeviceObjectOID"] == null ? null : (string)this.ViewState["DeviceObjectOID"];
            }
            set
            {
                this.ViewState["DeviceObjectOID"] = value;
            }
        }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string ModuleName
        {
            get
            {
                return this.ViewState["ModuleName"] == null ? null : (string)this.ViewState["ModuleName"];
            }
            set
            {
                this.ViewState["ModuleName"] = value;
            }
        }

        /// <summary>
        /// Display text for LabelModuleName, whereas ModuleName is the key sent to the server.
        /// </summary>
        public string ModuleNameText
        {
            get { return this.ViewState["ModuleNameText"] == null ? null : (string)this.ViewState["ModuleNameText"]; }
            set { this.ViewState["ModuleNameText"] = value; }
        }

        /// <summary>
        /// Not stored in ViewState, so it must be assigned on each request before InitPage reads
        /// the port count.
        /// </summary>
        public string DeviceID { get; set; }
        /// <summary>
        /// 模块类型
        /// </summary>
        public ModuleType ModuleType
        {
            get
            {
                if (this.ViewState["ModuleType"] != null)
                    return (ModuleType)this.ViewState["ModuleType"];
                // When nothing has been stored, the module is treated as ModuleType.Nomal.
                return ModuleType.Nomal;
            }
            set { this.ViewState["ModuleType"] = value; }
        }

        /// <summary>
        /// These control references are assigned by the derived control in its OnLoad. InitView and
        /// its helpers dereference them without null checks.
        /// </summary>
        public HtmlGenericControl DivControl { get; set; }

        public HtmlGenericControl DivProfileControl { get; set; }

        public Label LabelModuleName { get; set; }

        /// <summary>
        /// 模块的XML内容
        /// </summary>
        public string ProfileXmlText
        {
            get
            {
                return this.ViewState["ProfileXmlText"] == null ? null : (string)this.ViewState["ProfileXmlText"];
            }
            set
            {
                this.ViewState["ProfileXmlText"] = value;
            }
        }
        public UpdatePanel UpdatePanelControl { get; set; }
        public LinkButton ClearButton { get; set; }

        public string TemplateID
        {
            get
            {
                return this.ViewState["TemplateID"] == null ? null : (string)this.ViewState["TemplateID"];
            }
            set
            {
                this.ViewState["TemplateID"] = value;
            }
        }
        public CheckBoxList DeviceTypeCheckBox { get; set; }
        public HtmlGenericControl DeviceTypeDiv { get; set; }

        #endregion

        #region 生命周期事件
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Builds the view on the first request only; on postbacks the ViewState values persist
            // and the view is rebuilt only when InitView is called again.
            if(!IsPostBack)
                InitView(false);
        }
        #endregion
        public void InitView(bool isConfirm, bool bIsloadCheckBox = true)
        {
            if (bIsloadCheckBox)
                InitProfileForDeviceModel();

            // Without both a module name and at least one OID, nothing is fetched from the server
            // and the module stays hidden.
            if (string.IsNullOrEmpty(ModuleName) || string.IsNullOrEmpty(DeviceObjectOID))
            {
                LabelModuleName.Visible = false;
                ClearButton.Visible = false;
                return;
            }
            LabelModuleName.Visible = true;
            ClearButton.Visible = true;

            // In confirm mode the module name label stays hidden even though the line above showed
            // it.
            LabelModuleName.Visible = !isConfirm;
            // Template lookups use only the first OID, e.g. "OID1,OID2" gives "OID1", while the
            // managed XML request below sends the whole list.
            string js = client.GetTemplateName(DeviceObjectOID.Split(',')[0], TemplateCategory.ConfigJS, ModuleName);
            if (!string.IsNullOrEmpty(js))
            {
                ScriptManager.RegisterStartupScript(this,this.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("getNewScript('{0}');", js), true);
            }
            // Spaces are removed, so ModuleName "AP Profile" yields Profile_XMLPath +
            // "/APProfile".
            FunctionPath = (Constant.Profile_XMLPath + "/" + ModuleName).Replace(" ", "");
            Xml = client.GetProfileModuleManagedByDeviceTypeAndModuleName(DeviceObjectOID, ModuleName);
            //设置智能XML
            LoadModuleXML();
            InitPage();
            // The reset handler gets the original ProfileXmlText, and both strings are JS-encoded
            // so quotes cannot end the single-quoted literals.
            ClearButton.Attributes["onclick"] = string.Format("return resetProfile('{0}','{1}','{2}');", DivControl.ClientID, HttpUtility.JavaScriptStringEncode(DeviceObjectOID), HttpUtility.JavaScriptStringEncode(ProfileXmlText));
        }

        /// <summary>
        /// 初始化设备型号
        /// </summary>
        private void InitProfileForDeviceModel()
        {
            // The model selector stays hidden unless a TemplateID is set.
            this.DeviceTypeDiv.Visible = false;
            if (TemplateID != null)
            {
                List<ModelInfo> list = client.GetModelInfosSupportedByProfile(TemplateID);
                //有多个型号,将共同支持的型号合并到OID中
                List<ModelInfo> newList;
                // Entries sharing a Model are merged into one. Example: [A(o1, supported), B(o2),
                // A(o3, supported)] becomes [B, A("o1,o3", supported)], with the merged entry
                // appended at the end.
                for (int i = 0; i < list.Count; i++)
                {
                    newList = list.FindAll(o => o.Model == list[i].Model);
                    if (newList != null && newList.Count > 1)
                    {
                        var newInfo = new ModelInfo();
                        newInfo.Model = newList[0].Model;
                        newInfo.OID = null;
                        newInfo.SysContain = false;
                        //取出重复项中支持的型号,放到list[i].OID中
                        foreach (ModelInfo o in newList)
                        {
                            if (o.SysContain)
                            {
                                newInfo.OID = string.Format("{0}{1}", newInfo.OID == null ? "" : newInfo.OID + ",", o.OID);
                                newInfo.SysContain = true;
                            }
                        }
                        // When no duplicate is supported, the merged entry keeps only the first
                        // duplicate's OID and stays unsupported.
                        if (newInfo.OID == null)
                        {
                            newInfo.OID = newList[0].OID;
                        }
                        list.RemoveAll(o => o.Model == newInfo.Model);
                        list.Add(newInfo);
                    }
                }

                //绑定存在的型号
                this.DeviceTypeCheckBox.DataSource = list;
                this.DeviceTypeCheckBox.DataTextField = "Model";
                // Each checkbox value may be a comma-joined OID list produced by the merge above.
                this.DeviceTypeCheckBox.DataValueField = "OID";
                this.DeviceTypeCheckBox.DataBind();
                StringBuilder sel = new StringBuilder();
                // DataBind creates one item per list element in order, so Items[i] corresponds to
                // list[i].
                for (int i = 0; i < this.DeviceTypeCheckBox.Items.Count; i++)
                {
                    // An item is checked only if supported and either no OIDs were given or its
                    // value is in DeviceObjectOID. Adding a trailing comma to both strings keeps
                    // "o1" from matching the start of "o12".
                    this.DeviceTypeCheckBox.Items[i].Selected = list[i].SysContain && (DeviceObjectOID == null || (DeviceObjectOID != null && (DeviceObjectOID + ",").Contains(this.DeviceTypeCheckBox.Items[i].Value + ",")));
                    this.DeviceTypeCheckBox.Items[i].Enabled = list[i].SysContain;
                    if (list[i].SysContain)
                    {
                        sel.Append(list[i].OID);
                        sel.Append(",");
                    }
                }
                if (sel.Length > 0)
                {
                    // DeviceObjectOID becomes every supported OID, whether checked or not, e.g.
                    // "o1,o2," trimmed to "o1,o2".
                    DeviceObjectOID = sel.ToString().Substring(0, sel.Length - 1);
                }
                this.DeviceTypeDiv.Visible = true;
            }
        }

        /// <summary>
        /// 加载模块的智能XML
        /// </summary>
        private void LoadModuleXML()
        {
            // Cleared on every call so non-APProfile modules send an empty sub-page value to
            // initPage.
            XdSubPage = null;
            if (ModuleName == "APProfile")
            {
                List<string> temp = new List<string>();
                var sublist = client.GetSubConfigHtmlLabel(DeviceObjectOID.Split(',')[0],ModuleName);

                string strContent;
                foreach (var sub in sublist)
                {
                    // Each sub-page file is read with line breaks dropped and double quotes
                    // replaced by single quotes. The result is prefixed with its label, e.g.
                    // "[name]<div ...>".
                    strContent = GetHtmlContent(Server.MapPath(String.Format("~/template/html/{0}.htm", sub))).Replace("\"", "'").Replace("\r", "").Replace("\n", "");
                    temp.Add(string.Format("[{0}]{1}", sub, strContent));
                }

                XdSubPage = temp.ToArray();
            }

            if (!string.IsNullOrEmpty(ProfileXmlText))
            {
                if (ModuleType == ModuleType.Result)
                {
                    resultProfile.ProfileXml = XmlUtils.StringToXmlDocument(ProfileXmlText);
                }
                else
                {
                    customProfile.ProfileXml = XmlUtils.StringToXmlDocument(ProfileXmlText);
                }
            }

        }

        /// <summary>
        /// 初始化配置项页面
        /// </summary>
        public void InitPage()
        {
            LabelModuleName.Text = ModuleNameText;
            string htmlName = client.GetTemplateName(DeviceObjectOID.Split(',')[0], TemplateCategory.ConfigHtml, ModuleName);
            // A missing template file makes the FileStream in GetHtmlContent throw, which aborts
            // the render.
            DivControl.InnerHtml = GetHtmlContent(Server.MapPath(String.Format("~/template/html/{0}.htm", htmlName)));
            PortCount = client.GetDeviceCurrentPortCount(this.DeviceID);

            // Saved managed XML with data at FunctionPath takes priority. Otherwise the raw
            // ProfileXmlText is shown, and if that is null no showData call is queued.
            if (customProfile.ProfileXml != null && customProfile.ProfileXml.SelectSingleNode(FunctionPath) != null && HasData(customProfile))
            {
                //采用智能XML解析数据展示页面
                ShowXmlDataToPageControl(customProfile.ProfileXml.InnerXml, ModuleType == ModuleType.Result, true);
            }
            else if (ProfileXmlText != null)
            {
                ShowXmlDataToPageControl(ProfileXmlText, ModuleType == ModuleType.Result, true);
            }

            //根据模块类型处理
            if (ModuleType == ModuleType.Result)
            {
                //结果模块只有有数据才显示,无需增加,删除等操作.
                ClearButton.Visible = false;

                //模块为结果配置，其页面加载时候设置为禁用，
                //此处主要是为了处理OnSiteHandoverComplete模块修改状态
                //Functions 遍历控件。
                this.Functions.Add(string.Format("setReadOnlyToControl('{0}')",this.DivControl.ClientID));
            }

            // Registered on the parent page, so the control must already sit inside a page. Every
            // call queued in Functions travels inside this single initPage call.
            ScriptManager.RegisterStartupScript(this.Parent.Page,
              this.Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), GetInitPageScript(), true);
        }

        /// <summary>
        /// 判断智能XML节点中的数据是否存在
        /// </summary>
        /// <returns>true or false</returns>
        public bool HasData(RennoNor.MitaLix.Common.ProfileXmlDocument profile)
        {
            // True only when the document has nodes under FunctionPath, which must already be set.
            return profile.HasNodes(FunctionPath);
        }

        #region private method
        /// <summary>
        /// 将XML内容展示到页面控件上
        /// </summary>
        /// <param name="strXml">初始化页面时从profile中获取到XML内容</param>
        /// <param name="bIsResult">是否为结果模块</param>
        private void ShowXmlDataToPageControl(string strXml, bool bIsResult,bool isEdit)
        {
            // The XML is JS-encoded before it is placed in a single-quoted script argument.
            Functions.Add(this.GetShowDataScript(HttpUtility.JavaScriptStringEncode(strXml), bIsResult, isEdit));
        }

        private string GetShowDataScript(string strDefaultXml, bool bIsResult, bool bIsEdit)
        {

            // The booleans are formatted as the strings "True" or "False".
            return string.Format("showData('{0}','{1}','{2}','{3}')", this.DivControl.ClientID, strDefaultXml, bIsResult, bIsEdit);
        }


        private string GetInitPageScript()
        {
            // Functions is serialized to a JSON array of call strings and then JS-encoded as one
            // quoted argument. XdSubPage is passed as raw JSON text, or as an empty string when it
            // is null.
            return string.Format("initPage('{0}','{1}','{2}','{3}','{4}','{5}');",
                this.DivControl.ClientID,
                DeviceObjectOID == null ? string.Empty : HttpUtility.JavaScriptStringEncode(DeviceObjectOID),
                HttpUtility.JavaScriptStringEncode(Xml), PortCount, XdSubPage == null ? "" : new JavaScriptSerializer().Serialize(XdSubPage), HttpUtility.JavaScriptStringEncode(new JavaScriptSerializer().Serialize(Functions.ToArray())));
        }

        /// <summary>
        /// 获取html文件内容
        /// </summary>
        /// <param name="strPathName"></param>
        /// <returns></returns>
        private string GetHtmlContent(string strPathName)
        {
            StringBuilder strContent = new StringBuilder();
            FileStream fileStream = new FileStream(strPathName, FileMode.Open, FileAccess.Read);
            StreamReader streamReader = new StreamReader(fileStream);
            // Lines are appended without separators, so a file holding "a" and "b" on two lines
            // yields "ab".
            string strLin = streamReader.ReadLine();
            while (strLin != null)
            {
                strContent.Append(strLin);
                strLin = streamReader.ReadLine();
            }
            streamReader.Close();
            fileStream.Close();
            return strContent.ToString();
        }

        private void WriteFile(string strReadFilePath, string strWritePath, string strWriteFile)
        {
            // The directory and file name are joined directly, so strWritePath must end with a
            // path separator.
            string strWriteFullPathName = string.Format("{0}{1}", strWritePath, strWriteFile);

            if (!Directory.Exists(strWritePath))
            {
                Directory.CreateDirectory(strWritePath);
            }

            FileStream fileWriteStream = new FileStream(strWriteFullPathName, FileMode.OpenOrCreate);
            StreamWriter writeLine = new StreamWriter(fileWriteStream);
            // The file is truncated so no longer, older content remains after the new text.
            fileWriteStream.SetLength(0);

            // With no source path, the target is left as an empty file.
            if (!string.IsNullOrEmpty(strReadFilePath))
            {
                FileStream fileReadStream = new FileStream(strReadFilePath, FileMode.Open, FileAccess.Read);
                StreamReader readLine = new StreamReader(fileReadStream);

                string strLin = readLine.ReadLine();
                while (strLin != null)
                {
                    writeLine.WriteLine(strLin);
                    strLin = readLine.ReadLine();
                }
                readLine.Close();
                fileReadStream.Close();
            }
            writeLine.Flush();
            fileWriteStream.Flush();

            writeLine.Close();
            fileWriteStream.Close();

            writeLine.Close();
            fileWriteStream.Close();
        }
        #endregion

    } 
}
