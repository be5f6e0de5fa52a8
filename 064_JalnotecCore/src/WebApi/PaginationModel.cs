/*
 * Paging state for list responses, built from raw numbers or from a paging result. The numeric
 * constructor works out the page count and the page-size choices. The parameterless constructor
 * leaves every count at zero and the option list empty.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.WebApi
{
    public class PaginationModel
    {
        public PaginationModel()
        {
            this.PageSizeOptions = new List<int>();
        }

        public PaginationModel(PagingResultBase result)
            : this(result.Page, result.PageSize, result.DefaultPageSize, result.TotalCount)
        {
        }

        public PaginationModel(int page, int pageSize, int defaultPageSize, int totalCount)
        {
            this.Page = page;

            // CurrentPage is set only here, as a copy of Page.
            this.CurrentPage = page;

            this.PageSize = pageSize;

            // A zero or negative default page size falls back to 8.
            this.DefaultPageSize = defaultPageSize <= 0 ? 8 : defaultPageSize;

            this.TotalItemCount = totalCount;

            // NumberOfPages stays 0 when either count is zero; 25 items at page size 10 give
            // ceil(2.5) = 3 pages.
            if (totalCount != 0 && this.PageSize != 0)
            {
                this.NumberOfPages = (int)Math.Ceiling(this.TotalItemCount / (double)this.PageSize);
            }

            this.PageSizeOptions = new List<int>();

            this.CalculatePageSizeOptions();
        }

        [Obsolete]
        public int CurrentPage { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public int DefaultPageSize { get; set; }

        public int TotalItemCount { get; set; }

        public int NumberOfPages { get; set; }

        public List<int> PageSizeOptions { get; set; }

        public List<SortOptionModel>? SortOptions { get; set; }

        public string? SortType { get; set; }

        public string? NextPageUri { get; set; }

        public string? PrevPageUri { get; set; }

        /// <summary>
        /// Appends multiples one to four of DefaultPageSize, so 8 gives 8, 16, 24 and 32; calling
        /// it again adds them a second time.
        /// </summary>
        public void CalculatePageSizeOptions()
        {
            var number = this.DefaultPageSize;
            var counter = 1;

            while (number <= 4 * this.DefaultPageSize)
            {
                this.PageSizeOptions.Add(number);
                counter++;
                number = counter * this.DefaultPageSize;
            }
        }
    }
}
