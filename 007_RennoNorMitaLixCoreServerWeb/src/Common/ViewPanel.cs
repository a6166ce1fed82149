namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Shows one user control, loaded from VirtualPath; the path is kept in view state so the
    /// control is loaded again on postbacks before its posted data and events are processed.
    /// </summary>
    public class ViewPanel : PlaceHolder
    {
        private Control view;

        /// <summary>
        /// Virtual path of the shown .ascx; setting another path replaces the control.
        /// </summary>
        public string VirtualPath
        {
            get
            {
                return ViewState["VirtualPath"] as string;
            }
            set
            {
                if (view == null || !string.Equals(VirtualPath, value, StringComparison.OrdinalIgnoreCase))
                {
                    ViewState["VirtualPath"] = value;
                    LoadView();
                }
            }
        }

        /// <summary>
        /// The loaded control, or null when no path is set.
        /// </summary>
        public Control View
        {
            get { return view; }
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            LoadView();
        }

        private void LoadView()
        {
            Controls.Clear();
            view = null;
            if (!string.IsNullOrEmpty(VirtualPath))
            {
                view = Page.LoadControl(VirtualPath);
                view.ID = ID + "_view";
                Controls.Add(view);
            }
        }
    }
}
