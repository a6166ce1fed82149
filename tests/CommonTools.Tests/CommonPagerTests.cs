/*
 * Drives CommonPager through a test subclass whose Retrieve callback serves slices of an in-memory
 * range of Records integers and logs every requested page index. Each test can then assert which
 * pages were fetched, in what order, and what the labels and page buttons show afterwards. Tests
 * change Records or the CurrentPage label between calls to DataBind and Click to imitate data
 * changing or a page remembered across a postback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using CommonTools;
using Xunit;

namespace CommonTools.Tests
{
    public class CommonPagerTests
    {
        private class Pager : CommonPager
        {
            /// <summary>
            /// Every page index passed to Retrieve, in call order; the tests compare it against the
            /// exact fetch sequence.
            /// </summary>
            public readonly List<int> Asked = new List<int>();

            /// <summary>
            /// Public and read on every Retrieve call, so a test can shrink the data between binds
            /// to push the shown page out of range.
            /// </summary>
            public int Records;

            public Pager(int records)
            {
                Records = records;
                CurrentPageClass = "current";
                Retrieve = (int size, int index, out int pageCount) =>
                {
                    Asked.Add(index);
                    // Ceiling division: 53 records at size 25 gives (53+24)/25 = 3 pages, and 0
                    // records gives 0 pages.
                    pageCount = (Records + size - 1) / size;
                    // The index is 1-based; a page past the end yields an empty list, which the
                    // clamping tests rely on.
                    return Enumerable.Range(0, Records).Skip((index - 1) * size).Take(size).ToList();
                };
            }

            public void Click(string id)
            {
                // Passes the found button as sender, the way a postback click reaches the handler.
                LB_Click(FindControl(id), EventArgs.Empty);
            }

            public string Text(string id)
            {
                // dynamic lets the same helper read the Text of a Label or a LinkButton.
                return ((dynamic)FindControl(id)).Text;
            }

            public LinkButton Button(string id)
            {
                return (LinkButton)FindControl(id);
            }

            public string[] ShownPages()
            {
                // Only visible buttons count, so with 3 pages just LBPage1 to LBPage3 appear.
                return Enumerable.Range(1, 9).Select(i => Button("LBPage" + i)).Where(b => b.Visible).Select(b => b.Text).ToArray();
            }
        }

        [Fact]
        public void FirstBindShowsPageOneOfTheRetrievedTotal()
        {
            var pager = new Pager(53) { Page_Size = 25 };

            pager.DataBind(true);

            Assert.Equal(new[] { 1 }, pager.Asked);
            Assert.Equal("Total:3", pager.Text("PeadHead"));
            Assert.Equal("1", pager.Text("CurrentPage"));
            Assert.Equal(new[] { "1", "2", "3" }, pager.ShownPages());
            Assert.False(pager.Button("LBPage1").Enabled);
            Assert.Equal("current", pager.Button("LBPage1").CssClass);
            Assert.Equal("pageItemDisable", pager.Button("LBPrePage").CssClass);
            Assert.True(pager.Button("LBNextPage").Enabled);
        }

        [Fact]
        public void BindKeepsThePageShownBeforeThePostback()
        {
            var pager = new Pager(100) { Page_Size = 10 };
            pager.DataBind(true);
            ((Label)pager.FindControl("CurrentPage")).Text = "4";

            pager.DataBind(true);

            // The label value set before the bind decides which page is fetched.
            Assert.Equal(4, pager.Asked.Last());
            Assert.Equal("4", pager.Text("CurrentPage"));
        }

        [Fact]
        public void BindAfterAPageClickStartsAgainAtPageOne()
        {
            var pager = new Pager(100) { Page_Size = 10 };
            pager.DataBind(true);
            pager.Click("LBPage3");

            pager.DataBind(true);

            // The click fetches page 3, but the next plain bind requests page 1 again rather than
            // the page shown.
            Assert.Equal(new[] { 1, 3, 1 }, pager.Asked);
        }

        [Fact]
        public void APageBeyondTheTotalOnABindIsClampedAndFetchedAgain()
        {
            var pager = new Pager(50) { Page_Size = 10 };
            pager.DataBind(true);
            ((Label)pager.FindControl("CurrentPage")).Text = "5";
            pager.Records = 25;

            pager.DataBind(true);

            // Page 5 of 25 records at size 10 comes back empty, so the pager clamps to the
            // reported 3 pages and fetches page 3.
            Assert.Equal(new[] { 1, 5, 3 }, pager.Asked);
            Assert.Equal("3", pager.Text("CurrentPage"));
            Assert.Equal("Total:3", pager.Text("PeadHead"));

            pager.Records = 0;

            pager.DataBind(true);

            // With no records, two requests for page 1 follow and the label still shows 1, never
            // 0.
            Assert.Equal(new[] { 1, 5, 3, 1, 1 }, pager.Asked);
            Assert.Equal("1", pager.Text("CurrentPage"));
        }

        [Fact]
        public void AnEmptyPageReachedByAClickIsClampedWithoutFetchingAgain()
        {
            var pager = new Pager(30) { Page_Size = 10 };
            pager.DataBind(true);
            pager.Click("LBLastPage");
            pager.Records = 20;

            pager.Click("LBNextPage");

            // Page 4 is fetched once; with 20 records it is empty and the label drops to 2 without
            // a further Retrieve call.
            Assert.Equal(new[] { 1, 3, 4 }, pager.Asked);
            Assert.Equal("2", pager.Text("CurrentPage"));
        }

        [Theory]
        [InlineData(3, 1)]
        [InlineData(10, 6)]
        [InlineData(18, 12)]
        public void ManyPagesShowANineButtonWindow(int page, int firstShown)
        {
            // 200 records at size 10 give 20 pages. The window centres on the current page (10
            // shows 6 to 14) and is held inside the edges (3 shows 1 to 9, 18 shows 12 to 20).
            var pager = new Pager(200) { Page_Size = 10 };
            pager.DataBind(true);
            ((Label)pager.FindControl("CurrentPage")).Text = page.ToString();

            pager.DataBind(true);

            Assert.Equal(Enumerable.Range(firstShown, 9).Select(i => i.ToString()), pager.ShownPages());
            // Exactly one button in the window is disabled, and it is the current page.
            LinkButton current = Enumerable.Range(1, 9).Select(i => pager.Button("LBPage" + i)).Single(b => !b.Enabled);
            Assert.Equal(page.ToString(), current.Text);
        }

        [Fact]
        public void ArrowsStepFromTheShownPageAndStopAtTheEdges()
        {
            var pager = new Pager(40) { Page_Size = 10 };
            pager.DataBind(true);

            pager.Click("LBNextPage");
            pager.Click("LBLastPage");
            Assert.False(pager.Button("LBNextPage").Enabled);
            Assert.Equal("pageItemDisable", pager.Button("LBLastPage").CssClass);
            pager.Click("LBPrePage");

            // With four pages, next goes from 1 to 2, last jumps to 4, and previous steps back to
            // 3, each counted from the page being shown.
            Assert.Equal(new[] { 1, 2, 4, 3 }, pager.Asked);
            Assert.True(pager.Button("LBLastPage").Enabled);
        }

        [Fact]
        public void CustomSizeListSetsThePageSize()
        {
            var host = new Box();
            var sizes = new DropDownList { ID = "sizes" };
            sizes.Items.Add("10");
            sizes.Items.Add("50");
            sizes.SelectedIndex = 1;
            var wrapper = new Box { ID = "wrapper" };
            wrapper.Controls.Add(sizes);
            // CustomSizeId names a sibling container. The selected "50" becomes Page_Size, and 120
            // records give (120+49)/50 = 3 pages.
            var pager = new Pager(120) { CustomSizeId = "wrapper" };
            host.Controls.Add(wrapper);
            host.Controls.Add(pager);

            pager.DataBind(true);

            Assert.Equal(50, pager.Page_Size);
            Assert.Equal("Total:3", pager.Text("PeadHead"));
        }

        [Fact]
        public void OnePageOfTenOrMoreRecordsStillNeedsThePager()
        {
            var pager = new Pager(12) { Page_Size = 25 };

            pager.DataBind(true);

            // A single page of 12 records still sets NeedShowPage, yet rendering the pager here
            // writes nothing.
            Assert.True(pager.NeedShowPage);
            var output = new StringWriter();
            pager.RenderControl(new HtmlTextWriter(output));
            Assert.Equal(string.Empty, output.ToString());
        }

        /// <summary>
        /// Empty naming container that lets the test build a control tree in which the pager finds
        /// the wrapper and the list inside it.
        /// </summary>
        private class Box : Control, INamingContainer
        {
        }
    }
}
