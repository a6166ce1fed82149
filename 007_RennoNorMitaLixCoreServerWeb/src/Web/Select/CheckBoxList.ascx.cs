/*
 * Exposes an inner CheckBoxList whose items are supplied by the host through the
 * CheckBoxListBinded event. The event fires on the first load, and on postbacks unless IsNotLoad
 * is set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DviewCheckBoxList : System.Web.UI.UserControl
    {
        #region event

        /// <summary>
        /// The subscriber fills CkBoxList itself, because this control has no data source of its
        /// own.
        /// </summary>
        public event Action CheckBoxListBinded;

        protected override void OnLoad(EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCkBoxList();
            }
            else
            {
                // On a postback the list is rebound only when IsNotLoad is false, so a host can
                // turn off rebinding after the first request.
                if (!IsNotLoad) BindCkBoxList();
            }
        }
        #endregion

        #region propertys

        public bool IsNotLoad
        {
            get;
            set;
        }
        #endregion

        #region methods

        /// <summary>
        /// 给复选框列表赋值
        /// </summary>
        public void BindCkBoxList()
        {
            // With no handler attached, binding simply does nothing.
            if (CheckBoxListBinded != null)
            {
                CheckBoxListBinded();
            }
        }

        /// <summary>
        /// 提供对CheckBoxList的访问
        /// </summary>
        public CheckBoxList CkBoxList
        {
            get
            {
                return CheckBoxList1;
            }
        }
        #endregion
    }
}
