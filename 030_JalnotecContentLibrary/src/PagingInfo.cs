/*
 * Holds paging state for Liquid templates as a DotLiquid Drop. From it, the class derives the page
 * count and a window of page links around the current page: up to PageCap pages on each side,
 * clamped to 1 and NumberOfPages.
 */
using System;

using DotLiquid;

namespace Jalnotec.ContentLibrary
{
    public class PagingInfo : Drop
    {
        public int PageCap { get; set; } = 3;

        public PagingInfo()
        {
        }

        public PagingInfo(int page, int pageSize, int totalItemCount, int defaultPageSize)
            : this()
        {
            this.Page = page;
            this.PageSize = pageSize;
            this.TotalItemCount = totalItemCount;
            this.DefaultPageSize = defaultPageSize;
        }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public int TotalItemCount { get; set; }

        public int DefaultPageSize { get; set; }

        public virtual int StartPage
        {
            get
            {
                // With PageCap 3 and Page 2, 2 - 3 is -1, so the window starts at 1; with Page 5
                // it starts at 2.
                if (this.Page - this.PageCap <= 0)
                {
                    return 1;
                }

                return this.Page - this.PageCap;
            }
        }

        public virtual int EndPage
        {
            get
            {
                // With 95 items at 10 per page (10 pages) and Page 9, 9 + 3 is 12, so the window
                // ends at 10.
                if (this.Page + this.PageCap >= this.NumberOfPages)
                {
                    return this.NumberOfPages;
                }

                return this.Page + this.PageCap;
            }
        }

        public virtual int NumberOfPages
        {
            // Rounds up, so 95 items at 10 per page give 10 pages; a positive PageSize is
            // expected.
            get { return (int)Math.Ceiling((double)this.TotalItemCount / this.PageSize); }
        }
    }
}
