using System.Drawing;
using System.Windows.Forms;

namespace RennoNor.VeldeTia.Common
{
    /// <summary>
    /// A separator: a one-pixel line across the middle of the control, in its ForeColor.
    /// </summary>
    public class Line : Control
    {
        public Line()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            ForeColor = SystemColors.ControlDark;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(ForeColor))
            {
                int y = Height / 2;
                e.Graphics.DrawLine(pen, 0, y, Width, y);
            }
        }
    }
}
