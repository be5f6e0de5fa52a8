/*
 * Paging output for result types: page, page size, default page size, total pages and total count,
 * none of them nullable.
 */
namespace Jalnotec.Core.Services
{
    [System.Serializable]
	public abstract class PagingResultBase : ResultBase
    {
        public int PageSize { get; set; }
        public int DefaultPageSize { get; set; }
        public int Page  { get; set; }
        public int TotalPages { get; set; }
        public int TotalCount { get; set; }
    }
}
