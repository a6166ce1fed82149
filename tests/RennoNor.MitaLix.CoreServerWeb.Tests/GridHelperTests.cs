/*
 * Exercises the static CommonMethods helpers behind the web lists. These pad a page of rows, keep
 * sort state on a GridView and in a SearchHelper, choose the search mark from the posted button,
 * and write CSV. The sort tests pass one SearchHelper by ref through several calls, starting from
 * null. The helpers therefore create it, and each call sees what the previous one stored on the
 * grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Xunit;

namespace RennoNor.MitaLix.CoreServerWeb.Tests
{
    /// <summary>
    /// Paging, sorting and search helpers of the lists.
    /// </summary>
    public class GridHelperTests
    {
        [Fact]
        public void DataSourceIsPaddedWithEmptyRows()
        {
            // One real row is padded to Constant.Ten rows; the padding rows are default objects
            // whose DevId is null, and a null list still yields the requested count, here 3.
            var rows = new List<DashBoardSensor> { new DashBoardSensor { DevId = "d1" } }.GetDataSource(Constant.Ten);

            Assert.Equal(10, rows.Count);
            Assert.Equal("d1", rows[0].DevId);
            Assert.Null(rows[9].DevId);
            Assert.Equal(3, CommonMethods.GetDataSource<DashBoardSensor>(null, 3).Count);
        }

        [Fact]
        public void DefaultSortDoesNotReplaceTheUsersSort()
        {
            var grid = new GridView();
            SearchHelper search = null;
            // The user's sort on IP replaces this first default; the second default call, with
            // false as its third argument, must leave it alone, so the search still sorts by IP
            // ascending.
            CommonMethods.SetGridSortDefaultValue(grid, "Name");
            CommonMethods.SetGridSortingValue(grid, ref search, new GridViewSortEventArgs("IP", SortDirection.Ascending));

            CommonMethods.SetGridSortDefaultValue(grid, "Name", false);
            CommonMethods.SetNoSearchSortValue(grid, ref search);

            Assert.Equal("IP", search.SortFiled);
            Assert.True(search.Ascending);
        }

        [Fact]
        public void SortingTheSameColumnAgainTurnsItsDirection()
        {
            var grid = new GridView();
            SearchHelper search = null;
            CommonMethods.SetGridSortDefaultValue(grid, "CreateTime", false);

            // Sorting CreateTime twice with the same event direction gives ascending and then
            // descending, so the helper toggles from its stored state, not from the event's
            // SortDirection.
            CommonMethods.SetGridSortingValue(grid, ref search, new GridViewSortEventArgs("CreateTime", SortDirection.Ascending));
            Assert.True(search.Ascending);

            CommonMethods.SetGridSortingValue(grid, ref search, new GridViewSortEventArgs("CreateTime", SortDirection.Ascending));
            Assert.False(search.Ascending);
        }

        [Fact]
        public void SortOnlyKeepsTheConditionsOfAnAdvancedSearch()
        {
            var grid = new GridView();
            SearchHelper search = null;
            // An exact search on State is stored first; after the sort is cleared and a new
            // default is set, SetNoSearchSortValue keeps that condition while sorting by TaskName
            // descending.
            CommonMethods.SetExactSearchConditional(ref search, grid, new List<SearchCondition> { new SearchCondition { PropertyName = "State", PropertyValue = "Active" } });
            CommonMethods.ClearGridSortValue(grid);
            CommonMethods.SetGridSortDefaultValue(grid, "TaskName", false);

            CommonMethods.SetNoSearchSortValue(grid, ref search);

            Assert.Equal("State", search.ExactSearch.Single().PropertyName);
            Assert.Equal("TaskName", search.SortFiled);
            Assert.False(search.Ascending);
        }

        [Theory]
        [InlineData(true, false, false, Constant.NOExact)]
        [InlineData(false, true, false, Constant.Exact)]
        [InlineData(true, false, true, null)]
        [InlineData(false, false, false, null)]
        public void SearchMarkFollowsTheButtonThatPostedBack(bool quick, bool advanced, bool clear, string mark)
        {
            // Quick search gives NOExact and advanced gives Exact; the clear flag wins over quick
            // and gives null, and no button at all also gives null.
            Assert.Equal(mark, CommonMethods.SetSearchMark(quick, advanced, clear));
        }

        [Fact]
        public void CsvQuotesValuesThatHoldSeparators()
        {
            var logs = new List<SysLog> { new SysLog { DevName = "core, 1", Message = "say \"hi\"" } };

            // A "|" joins the header row and the data row; values holding a comma or quote are
            // quoted, with inner quotes doubled, and a key with no matching property gives an
            // empty trailing field.
            string csv = logs.GetCSVString(new Dictionary<string, string> { { "DevName", "Name" }, { "Message", "Msg" }, { "Missing", "X" } });

            Assert.Equal("Name,Msg,X|\"core, 1\",\"say \"\"hi\"\"\",", csv);
        }
    }
}
