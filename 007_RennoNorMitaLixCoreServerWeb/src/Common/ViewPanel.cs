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
            // Mono hands control state back by the order in which controls asked for it, removed
            // ones included: a replaced view gives its controls' places up, and the new view's
            // controls take none of the state posted for the old one.
            if (view != null)
            {
                ReleaseControlState(view);
                ClearChildControlState();
            }
            Controls.Clear();
            view = null;
            if (!string.IsNullOrEmpty(VirtualPath))
            {
                view = Page.LoadControl(VirtualPath);
                view.ID = ID + "_view";
                Controls.Add(view);
            }
        }

        private void ReleaseControlState(Control control)
        {
            Page.UnregisterRequiresControlState(control);
            foreach (Control child in control.Controls)
            {
                ReleaseControlState(child);
            }
        }
    }
}
