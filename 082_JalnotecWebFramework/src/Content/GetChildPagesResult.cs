/*
 * Wraps per-page lookup results, splitting them at construction into all non-null pages and the
 * pages whose DisplayLink is set. Enumerating yields only the pages to display. Both lists are
 * built once in the constructor, so later changes to PageResults do not update them.
 */
namespace Jalnotec.WebFramework.Content
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class GetChildPagesResult<T> : IEnumerable<T>
        where T : AbstractPage
    {
        public GetChildPagesResult(IList<GetPageResult<T>> pageResults)
        {
            this.PageResults = pageResults;
            // Results whose Page is null are dropped from both lists.
            this.AllPages = pageResults.Where(o => o.Page != null).Select(o => o.Page).ToList();
            this.PagesToDisplay = pageResults.Where(o => o.DisplayLink && o.Page != null).Select(o => o.Page).ToList();
        }

        public IList<T> PagesToDisplay { get; set; }

        public IList<T> AllPages { get; set; }

        public IList<GetPageResult<T>> PageResults { get; set; }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return this.PagesToDisplay.GetEnumerator();
        }

        public IEnumerator GetEnumerator()
        {
            return this.PagesToDisplay.GetEnumerator();
        }
    }
}
