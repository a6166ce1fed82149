/*
 * Checks that the sort extender puts a direction class on the header link of the sorted column. A
 * subclass makes the protected OnPreRender callable, so the test can run the pre-render step
 * without a page. The grid and the extender share one naming container, which lets the extender
 * find the grid by its ExtendeeID.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommonTools;
using Xunit;

namespace CommonTools.Tests
{
    public class GridViewSortExtenderTests
    {
        /// <summary>
        /// Its only job is to let the test call the protected pre-render step directly.
        /// </summary>
        private class Extender : GridViewSortExtender
        {
            public void PreRender()
            {
                OnPreRender(EventArgs.Empty);
            }
        }

        private class Box : Control, INamingContainer
        {
        }

        [Fact]
        public void TheHeaderOfTheSortedColumnGetsTheDirectionClass()
        {
            var grid = new GridView { ID = "grid", AllowSorting = true, AutoGenerateColumns = false };
            grid.Columns.Add(new BoundField { DataField = "Name", SortExpression = "Name", HeaderText = "Name" });
            grid.Columns.Add(new BoundField { DataField = "Size", SortExpression = "Size", HeaderText = "Size" });
            var extender = new Extender { ExtendeeID = "grid" };
            var box = new Box();
            box.Controls.Add(grid);
            box.Controls.Add(extender);
            grid.DataSource = new[] { new { Name = "a", Size = 1 } };
            grid.DataBind();
            // The sort state is set after DataBind, because GridView creates its header row during
            // binding.
            grid.Attributes["SortExpression"] = "Size";
            grid.Attributes["SortDirection"] = "DESC";

            extender.PreRender();

            // Column 1 carries sort expression Size and DESC, so it gets sorting_desc. Column 0
            // must keep an empty class.
            Assert.Equal("sorting_desc", ((LinkButton)grid.HeaderRow.Cells[1].Controls[0]).CssClass);
            Assert.Equal(string.Empty, ((LinkButton)grid.HeaderRow.Cells[0].Controls[0]).CssClass);
        }
    }
}
