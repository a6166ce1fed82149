/*
 * User control around a check box list of report statistic types. On first load InitStatisticList
 * fills it from the StatisticType enum, using the enum name as the value and a localized label as
 * the text, and checks every item. Callers read the selection as enum values or names, or preset
 * it with SetStatisticType or SetStatisticTypeByType, which also lock the list. ResetState
 * re-enables and rechecks every item. The SelectedIndexChanged handler disables the last checked
 * box so that at least one stays checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using System.Data;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class ReportStatisticType : UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding runs only on the first request, so a postback keeps the user's checks
            // instead of resetting every item to checked.
            if (!IsPostBack)
            {
                InitStatisticList();
            }
        }

        /// <summary>
        /// Exposes the list control itself, not a copy; assigning replaces the field the other
        /// methods work on.
        /// </summary>
        public CheckBoxList StatisticTypeAttr
        {
            get { return chbStsTypeList; }
            set { chbStsTypeList = value; }
        }

        /// <summary>
        /// Checks the items whose value is in the list and unchecks the rest, so {"CpuUtilization"}
        /// leaves only that box checked. A null or empty list leaves the selection as it was. The
        /// list control is disabled in every case.
        /// </summary>
        public void SetStatisticType(List<string> list)
        {
            if (list != null && list.Any())
            {
                for (int i = 0; i < chbStsTypeList.Items.Count; i++)
                {
                    ListItem item = chbStsTypeList.Items[i];
                    if (list.Contains(item.Value))
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.Selected = false;
                    }

                }
            }
            chbStsTypeList.Enabled = false;
        }

        /// <summary>
        /// Works like SetStatisticType but compares enum values. Each item value is parsed back to
        /// StatisticType, which succeeds because InitStatisticList binds enum names as values.
        /// </summary>
        public void SetStatisticTypeByType(List<StatisticType> list)
        {
            if (list != null && list.Any())
            {
                for (int i = 0; i < chbStsTypeList.Items.Count; i++)
                {
                    ListItem item = chbStsTypeList.Items[i];
                    if (list.Contains((StatisticType)Enum.Parse(typeof(StatisticType), item.Value)))
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.Selected = false;
                    }

                }
            }
            chbStsTypeList.Enabled = false;
        }

        /// <summary>
        /// Returns the checked items in list order, parsed to the enum; the result is empty when
        /// nothing is checked.
        /// </summary>
        public List<StatisticType> GetStatisticType()
        {
            List<StatisticType> list = new List<StatisticType>();
            for (int i = 0; i < chbStsTypeList.Items.Count; i++)
            {
                ListItem item = chbStsTypeList.Items[i];
                if (item.Selected)
                {
                    list.Add((StatisticType)Enum.Parse(typeof(StatisticType), item.Value));
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the same selection as GetStatisticType, as the raw enum names.
        /// </summary>
        public List<string> GetStatisticTypeStr()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < chbStsTypeList.Items.Count; i++)
            {
                ListItem item = chbStsTypeList.Items[i];
                if (item.Selected)
                {
                    list.Add(item.Value);
                }
            }

            return list;
        }

        /// <summary>
        /// Enum names that have no case in the switch get no row, so the list shows at most the six
        /// types handled below.
        /// </summary>
        private void InitStatisticList()
        {
            DataTable dtTable = new DataTable();
            dtTable.Columns.Add("key", typeof(string));
            dtTable.Columns.Add("name", typeof(string));

            string[] results = Enum.GetNames(typeof(StatisticType));
            StatisticType st;
            foreach (string result in results)
            {
                st = (StatisticType)Enum.Parse(typeof(StatisticType), result);
                switch (st)
                {
                    case StatisticType.CpuUtilization:
                        dtTable.Rows.Add(result, Resources.Messages.Report_CpuUtilization);
                        break;
                    case StatisticType.MemoryUtilization:
                        dtTable.Rows.Add(result, Resources.Messages.Report_MemoryUtilization);
                        break;
                    case StatisticType.ReponseTime:
                        dtTable.Rows.Add(result, Resources.Messages.Report_ReponseTime);
                        break;
                    case StatisticType.WireErrorPacket:
                        dtTable.Rows.Add(result, Resources.Messages.Report_WireErrorPacket);
                        break;
                    case StatisticType.WireThroughputRX:
                        dtTable.Rows.Add(result, Resources.Messages.Report_WireThroughputRX);
                        break;
                    case StatisticType.WireThroughputTX:
                        dtTable.Rows.Add(result, Resources.Messages.Report_WireThroughputTX);
                        break;
                }
            }
            chbStsTypeList.DataSource = dtTable;
            chbStsTypeList.DataTextField = "name";
            chbStsTypeList.DataValueField = "key";
            chbStsTypeList.DataBind();

            // After binding, every item is checked, so the default selection is all types.
            foreach (ListItem item in chbStsTypeList.Items)
            {
                item.Selected = true;
            }
        }

        /// <summary>
        /// Sets Enabled and Selected on each item, but leaves the list's own Enabled flag as
        /// SetStatisticType or SetStatisticTypeByType left it.
        /// </summary>
        public void ResetState()
        {
            foreach (ListItem item in chbStsTypeList.Items)
            {
                item.Enabled = true;
                item.Selected = true;
            }
        }

        /// <summary>
        /// Counts the checked items and remembers the last one found. With exactly one checked,
        /// that box is disabled so it cannot be unchecked. At two, every box is enabled again. With
        /// three checked, unchecking one re-enables all; unchecking another disables the one left.
        /// Zero or three or more checked changes nothing.
        /// </summary>
        protected void chbStsTypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iSelectCount = 0;
            ListItem item = null;
            foreach (ListItem li in chbStsTypeList.Items)
            {
                if (li.Selected)
                {
                    item = li;
                    iSelectCount++;
                }
            }

            if (iSelectCount == 1 && item != null)
            {
                item.Enabled = false;
            }
            else if (iSelectCount == 2)
            {
                foreach (ListItem li in chbStsTypeList.Items)
                {
                    li.Enabled = true;
                }
            }
        }
    }
}
