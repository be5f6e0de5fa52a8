/*
 * Adds the paging figures that ApplyPaging fills in: sizes, current page, page count and total
 * count.
 */
namespace Jalnotec.Core.Services
{
    using System;

    [Serializable]
    public abstract class PagingResultBase : ResultBase
    {
        public int PageSize { get; set; }

        public int DefaultPageSize { get; set; }

        public int Page { get; set; }

        public int TotalPages { get; set; }

        public int TotalCount { get; set; }
    }
}
