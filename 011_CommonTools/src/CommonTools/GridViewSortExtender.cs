/*
 * Marks the sorted column header of a GridView. Before rendering, the extender finds the grid
 * named by ExtendeeID in its own naming container and matches the grid's SortExpression attribute
 * against the columns' sort expressions. It then gives that header's link button the class
 * sorting_asc or sorting_desc. The designer class draws a grey placeholder box at design time, and
 * the converter limits ExtendeeID choices in the designer to GridView controls.
 */
using System;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel;
using YYControls;


[assembly: TagPrefix("zalreren", "CommonTools")]
namespace CommonTools
{
    /// <summary>
    /// 该扩展为SmartGridView的排序列标题设置样式，如果"SmartGirdView"没有启用排序
    /// 这个扩展不起作用
    /// </summary>
    [Designer(typeof(GridViewSortExtenderDesigner))]
    public class GridViewSortExtender : Control
    {
        /// <summary>
        /// 获取或设置表示当SortDirection属性为 "Ascending"时，在标题分页中显示的升序图片的URL。
        /// </summary>
        [Description("Image that is displayed when SortDirection is ascending.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string AscendingImageUrl
        {
            get
            {
                // Unset values read as an empty string rather than null; the same holds for the
                // other two properties.
                if (ViewState["AscendingImageUrl"] == null)
                    return "";
                else
                    return ViewState["AscendingImageUrl"] as String;
            }

            set
            {
                ViewState["AscendingImageUrl"] = value;
            }
        }

        /// <summary>
        /// 获取或设置该属性当SortDirection属性为"descending"时，标题分页中显示的降序图片的URL
        /// </summary>
        [Description("Image that is displayed when SortDirection is descending.")]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        public string DescendingImageUrl
        {
            get
            {
                if (ViewState["DescendingImageUrl"] == null)
                    return "";
                else
                    return ViewState["DescendingImageUrl"] as String;
            }

            set
            {
                ViewState["DescendingImageUrl"] = value;
            }
        }

        /// <summary>
        /// 获取或设置正在扩展的SmartGridView的ID
        /// </summary>
        [Description("The SmartGridView that is extended.")]
        [IDReferenceProperty(typeof(SmartGridView))]
        [TypeConverter(typeof(GridViewIDConverter))]
        [DefaultValue("")]
        public string ExtendeeID
        {
            get
            {
                if (ViewState["Extendee"] == null)
                    return "";
                else
                    return ViewState["Extendee"] as String;
            }
            set
            {
                ViewState["Extendee"] = value;
            }
        }

        /// <summary>
        /// 重写OnPreRender方法，进行下列步骤：
        ///  1.找到被扩展的控件"SmartGridView"
        ///  2.为SmartGridView的列标题的链接添加css类
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Looks in the extender's naming container, so the grid must share it; an unknown ID
            // gives null and nothing is changed.
            GridView extendee = NamingContainer.FindControl(ExtendeeID) as GridView;
            // Requires sorting enabled, a header row, and a non-empty SortExpression entry in the
            // grid's Attributes collection, which is read instead of the GridView.SortExpression
            // property.
            if (extendee != null && extendee.AllowSorting && extendee.HeaderRow != null && 
                !string.IsNullOrEmpty(extendee.Attributes["SortExpression"]))
            {
                int sortCol = this.GetSortField(extendee);
                if (sortCol >= 0)
                {
                    // Takes the header cell's first control as the sort link; when that control is
                    // not a LinkButton, the cast yields null and the header is left alone.
                    LinkButton sortField = extendee.HeaderRow.Cells[sortCol].Controls[0] as LinkButton;
                    // Only the exact text ASC in the SortDirection attribute gives sorting_asc;
                    // any other value, a missing one included, gives sorting_desc.
                    if (sortField != null)                     
                        sortField.CssClass = extendee.Attributes["SortDirection"] == "ASC" ? "sorting_asc" : "sorting_desc";
                }
            }
        }

        /// <summary>
        /// Returns the index of the first column whose SortExpression equals the attribute, or -1
        /// when none matches; for example, columns sorted by Name and Date with attribute Date give
        /// 1. That index is used directly as the header cell index.
        /// </summary>
        private int GetSortField(GridView extendee)
        {
            int colCount = 0;
            foreach (DataControlField column in extendee.Columns)
            {
                if(column.SortExpression == extendee.Attributes["SortExpression"])
                    return colCount;
                colCount += 1;
            }
            return -1;
        }        
    }

    public class GridViewSortExtenderDesigner : ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            // Component.Site.Name is the control's name as shown in the designer.
            return @"<div style=""background-color: #C8C8C8; border: groove 2 Gray;""><b>GridViewSortExtender</b> - " + this.Component.Site.Name + "</div>";
        }
    }

    public class GridViewIDConverter : ControlIDConverter
    {
        protected override bool FilterControl(Control control)
        {
            // Only GridView instances are offered as ExtendeeID choices.
            return control is GridView;
        }
    } 
}
