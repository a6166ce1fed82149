/*
 * Holds paging counters, which ApiInterfaceViewData returns exactly as it receives them.
 */
namespace RennoNor.MitaLix.CoreServerWeb.API
{
    //用在回应格式包含paging的的情况下
    public class ApiPageData
    {
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
        public int pageCount { get; set; }
    }
}
