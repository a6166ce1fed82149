namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
    using RennoNor.MitaLix.CoreServerWeb.Web.Select;

    /// <summary>
    /// Grid, sort, search, paging and CSV helpers. The sort of a grid is kept in its
    /// "SortExpression"/"SortDirection" attributes (view state), which GridViewSortExtender reads.
    /// </summary>
    public static partial class CommonMethods
    {
        private const string SortExpressionKey = "SortExpression";
        private const string SortDirectionKey = "SortDirection";
        private const string Ascending = "ASC";
        private const string Descending = "DESC";

        #region Sort

        /// <summary>
        /// Sets the sort of a grid that has none yet.
        /// </summary>
        public static void SetGridSortDefaultValue(GridView grid, string field, bool ascending = true)
        {
            if (string.IsNullOrEmpty(grid.Attributes[SortExpressionKey]))
            {
                grid.Attributes[SortExpressionKey] = field;
                grid.Attributes[SortDirectionKey] = ascending ? Ascending : Descending;
            }
        }

        public static void ClearGridSortValue(GridView grid)
        {
            grid.Attributes.Remove(SortExpressionKey);
            grid.Attributes.Remove(SortDirectionKey);
        }

        /// <summary>
        /// A click on the sorted column turns its direction, a click on another column sorts it
        /// ascending; the search (created when missing) takes the new sort.
        /// </summary>
        public static void SetGridSortingValue(GridView grid, ref SearchHelper search, GridViewSortEventArgs e)
        {
            bool ascending = !(e.SortExpression == grid.Attributes[SortExpressionKey] && grid.Attributes[SortDirectionKey] == Ascending);
            grid.Attributes[SortExpressionKey] = e.SortExpression;
            grid.Attributes[SortDirectionKey] = ascending ? Ascending : Descending;
            SetNoSearchSortValue(grid, ref search);
        }

        /// <summary>
        /// Gives the search (created when missing) the grid's sort and keeps its conditions. A
        /// search control passed in is reset, for the list is not filtered by it.
        /// </summary>
        public static void SetNoSearchSortValue(GridView grid, ref SearchHelper search, SearchControl searchCtrl = null)
        {
            if (search == null)
            {
                search = new SearchHelper();
            }
            search.SortFiled = grid.Attributes[SortExpressionKey];
            search.Ascending = grid.Attributes[SortDirectionKey] != Descending;
            if (searchCtrl != null)
            {
                searchCtrl.CurrSearchValue = string.Empty;
            }
        }

        #endregion

        #region Search

        /// <summary>
        /// Mode of a list's search after a search button posted back: NOExact after the quick
        /// search, Exact after the advanced one, null (no search) after a clear or close.
        /// </summary>
        public static string SetSearchMark(bool isQuickSearch, bool isAdvancedSearch, bool isClear)
        {
            if (isClear)
            {
                return null;
            }
            return isQuickSearch ? Constant.NOExact : (isAdvancedSearch ? Constant.Exact : null);
        }

        /// <summary>
        /// Quick search: the value of the search control matched (contains) in the given fields.
        /// </summary>
        public static void SetNoExactSearchConditional(ref SearchHelper search, SearchControl searchCtrl, GridView grid, List<string> fields)
        {
            search = null;
            SetNoSearchSortValue(grid, ref search);
            string value = searchCtrl == null ? null : searchCtrl.CurrSearchValue;
            if (!string.IsNullOrEmpty(value))
            {
                search.BlurSearchFileds = fields;
                search.BlurSearchValue = value;
            }
        }

        /// <summary>
        /// Quick search of a list that has no other search: filtered while the control holds a
        /// value, unfiltered after its clear button.
        /// </summary>
        public static void SetNoExactSearchAndClearConditional(ref SearchHelper search, SearchControl searchCtrl, GridView grid, List<string> fields)
        {
            SetNoExactSearchConditional(ref search, searchCtrl, grid, fields);
            if (searchCtrl != null)
                searchCtrl.SetSearchAndCloseVisibleStatus(!string.IsNullOrEmpty(search.BlurSearchValue), false);
        }

        /// <summary>
        /// Advanced search: every condition must hold; a quick search control passed in is reset.
        /// </summary>
        public static void SetExactSearchConditional(ref SearchHelper search, GridView grid, List<SearchCondition> conditions, SearchControl searchCtrl = null)
        {
            search = null;
            SetNoSearchSortValue(grid, ref search, searchCtrl);
            search.ExactSearch = conditions ?? new List<SearchCondition>();
        }

        /// <summary>
        /// Client script for the advanced search panel after one of its buttons: clear and close
        /// reset its content; close hides the panel, search and clear keep it open.
        /// </summary>
        public static string SetAdvSearchStatus(bool isClear, bool isSearch, bool isClose, Action resetContent, string advancedDivId = "advanceSearch", string searchDivId = "", string updatePanelId = "")
        {
            if ((isClear || isClose) && resetContent != null)
            {
                resetContent();
            }
            if (!isClear && !isSearch && !isClose)
            {
                return string.Empty;
            }
            return string.Format("setSearchVisibleStatus('{0}','{1}',{2},'{3}');", advancedDivId, searchDivId, isClose ? "false" : "true", updatePanelId);
        }

        #endregion

        #region Rows and paging

        /// <summary>
        /// The list padded with empty items up to count rows, so a grid keeps its height.
        /// </summary>
        public static List<T> GetDataSource<T>(this List<T> list, int count) where T : new()
        {
            List<T> result = list ?? new List<T>();
            while (result.Count < count)
            {
                result.Add(new T());
            }
            return result;
        }

        /// <summary>
        /// Empties the cells of a padding row.
        /// </summary>
        public static void ClearCellContent(this GridViewRow row)
        {
            foreach (TableCell cell in row.Cells)
            {
                cell.Controls.Clear();
                cell.Text = "&nbsp;";
            }
        }

        /// <summary>
        /// Marks the item of a data list whose link control has the value's command argument
        /// (or text) as selected.
        /// </summary>
        public static void SelectState(DataList list, string value, string linkId)
        {
            foreach (DataListItem item in list.Items)
            {
                LinkButton link = item.FindControl(linkId) as LinkButton;
                if (link != null)
                {
                    bool selected = value.Equals(link.CommandArgument) || value.Equals(link.Text);
                    link.CssClass = selected ? Constant.SelectCss : Constant.UnselectCss;
                }
            }
        }

        #endregion

        #region CSV

        /// <summary>
        /// CSV of the list: a header of the captions, then per item the properties named by the
        /// keys; rows are joined by '|', which ExportToCsv turns into line breaks.
        /// </summary>
        public static string GetCSVString<T>(this IEnumerable<T> list, Dictionary<string, string> columns)
        {
            StringBuilder csv = new StringBuilder(string.Join(",", columns.Values.Select(EscapeCsv)));
            foreach (T item in list ?? Enumerable.Empty<T>())
            {
                if (item == null)
                {
                    continue;
                }
                csv.Append('|').Append(string.Join(",", columns.Keys.Select(k => EscapeCsv(FormatCsvValue(GetPropertyValue(item, k))))));
            }
            return csv.ToString();
        }

        /// <summary>
        /// Hands the CSV to the page's export control, which sends it as a file on its click.
        /// </summary>
        public static void ExportToCsvFile(Control owner, string fileName, string csv, ExportToCsv exportCtrl)
        {
            exportCtrl.CSVFileName = fileName;
            exportCtrl.ExportVal = csv;
        }

        private static object GetPropertyValue(object item, string name)
        {
            PropertyInfo property = item.GetType().GetProperty(name);
            return property == null ? null : property.GetValue(item, null);
        }

        private static string FormatCsvValue(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(Constant.DateTimeFormat, CultureInfo.InvariantCulture);
            }
            if (value is IDictionary)
            {
                return string.Join(";", ((IDictionary)value).Values.Cast<object>());
            }
            if (value is IEnumerable && !(value is string))
            {
                return string.Join(";", ((IEnumerable)value).Cast<object>());
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static string EscapeCsv(string value)
        {
            value = value ?? string.Empty;
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }

        #endregion
    }
}
