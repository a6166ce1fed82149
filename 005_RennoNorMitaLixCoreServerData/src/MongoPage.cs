/*
 * Holds paging state for a MongoDB search: the page index and size, a total count that a limit can
 * cap, and a needTip flag that is set when the real count went over that cap. Call SetTotalCount
 * before GetSkipCount, because the skip clamps the page index against the stored total.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class MongoPage
    {
        public const int DEFAULT_LIMIT_COUNT = 10000;

        private int pageSize;

        private int totalCount;

        private int pageIndex;

        private int limitCount;

        private bool needLimit;

        public bool needTip { get; private set; }

        public MongoPage()
        {

        }

        public MongoPage(int pageIndex, int pageSize)
        {
            this.pageIndex = pageIndex;
            this.pageSize = pageSize;
        }

        public void SetPageIndex(int pageIndex)
        {
            this.pageIndex = pageIndex;
        }

        public void SetPageSize(int pageSize)
        {
            this.pageSize = pageSize;
        }

        public void SetTotalCount(long totalCount)
        {
             int count = (int) totalCount;

             // Example: after SetLimitCount(10000), a count of 12000 makes totalCount 10000 and
             // needTip true. With no limit, totalCount is 12000 and needTip false.
             this.totalCount = needLimit && count > limitCount ? limitCount : count;

             needTip = needLimit && count > limitCount ? true : false;
        }


        public int GetTotalCount()
        {
            return totalCount;
        }

        public void SetLimitCount(int limitCount) 
        {
            // Zero or a negative value turns the cap off.
            needLimit = limitCount > 0 ? true : false; 
            this.limitCount = limitCount > 0 ? limitCount : 0;
           
        }

        private void CalculatePageIndex()
        {
           pageIndex = GetRealPageIndex(totalCount, pageSize, pageIndex);
        }

        private int GetRealPageIndex(int total,int pageSize,int pageIndex)
        {
            if (pageIndex > 1 && pageSize > 0)
            {
                long skip = (long)(pageIndex - 1) * pageSize;

                if (skip < total)
                {
                    return pageIndex;
                }

                // A page past the end falls back to the last page. With total 25, size 10 and page
                // 5, the skip is 40, which is not below 25, so the page becomes (25 + 9) / 10 = 3.
                pageIndex = (int)(((long)total + pageSize - 1) / pageSize);

                return pageIndex > 1 ? pageIndex : 1;

            }

            return 1;
        }


        public int GetPageSize()
        {
            return pageSize;
        }

        public int GetSkipCount()
        {
            // Rewrites pageIndex in place, so later reads see the clamped value. Page 3 of size 10
            // then skips 20.
            CalculatePageIndex();

            int skipItems = (pageIndex - 1) * pageSize;

            if (skipItems < 0)
            { 
                return 0; 
            }

           return skipItems;

        }

        public int GetPageCount()
        {
            if (totalCount % pageSize != 0)
            {
                return (totalCount / pageSize) + 1;
            }

            return totalCount / pageSize;
        }

    }
}
