using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RennoNor.VeldeTia.Common
{
    /// <summary>
    /// A drop-down of check boxes: the items of DataSource, any number of them checked; the box
    /// shows the checked ones.
    /// </summary>
    public class ComboBoxEx : UserControl
    {
        private readonly TextBox text;
        private readonly Button drop;
        private readonly TreeView tree;
        private readonly ToolStripDropDown popup;

        public ComboBoxEx()
        {
            text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, BackColor = SystemColors.Window };
            drop = new Button { Dock = DockStyle.Right, Width = 22, Text = "v", FlatStyle = FlatStyle.Flat };
            drop.FlatAppearance.BorderSize = 0;
            tree = new TreeView { CheckBoxes = true, ShowLines = false, ShowRootLines = false, ShowPlusMinus = false, BorderStyle = BorderStyle.None, Size = new Size(180, 200) };
            var host = new ToolStripControlHost(tree) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = tree.Size };
            popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(host);
            drop.Click += (sender, e) => ShowPopup();
            text.Click += (sender, e) => ShowPopup();
            tree.AfterCheck += (sender, e) => UpdateText();
            Controls.Add(text);
            Controls.Add(drop);
            Size = new Size(180, text.PreferredHeight);
        }

        /// <summary>
        /// The items offered; <see cref="DataBind"/> shows them.
        /// </summary>
        public List<string> DataSource { get; set; }

        /// <summary>
        /// The checked items; setting it checks the items whose Text is among the given nodes'.
        /// </summary>
        public List<TreeNode> SelectedItems
        {
            get
            {
                return tree.Nodes.Cast<TreeNode>().Where(n => n.Checked).ToList();
            }
            set
            {
                var names = new HashSet<string>((value ?? new List<TreeNode>()).Select(n => n.Text));
                foreach (TreeNode node in tree.Nodes)
                {
                    node.Checked = names.Contains(node.Text);
                }
                UpdateText();
            }
        }

        /// <summary>
        /// Lists the items of DataSource, none checked.
        /// </summary>
        public void DataBind()
        {
            tree.Nodes.Clear();
            foreach (string item in DataSource ?? new List<string>())
            {
                tree.Nodes.Add(new TreeNode(item));
            }
            UpdateText();
        }

        private void ShowPopup()
        {
            tree.Width = Math.Max(Width, 120);
            popup.Items[0].Size = tree.Size;
            popup.Show(this, new Point(0, Height));
        }

        private void UpdateText()
        {
            text.Text = string.Join(", ", SelectedItems.Select(n => n.Text));
        }
    }
}
