/*
 * The result of fetching child pages: the pages to display, all pages, and the per-page results.
 * Enumerating it yields only PagesToDisplay, so enumerating while that list is null throws.
 */
using System.Collections;
using System.Collections.Generic;

namespace Jalnotec.WebFramework.Content
{
  public class GetChildPagesResult<T> : IEnumerable<T> where T : AbstractPage
  {
    public IList<T> PagesToDisplay { get; set; }

    public IList<T> AllPages { get; set; }

    public IList<GetPageResult<T>> PageResults { get; set; }

    IEnumerator<T> IEnumerable<T>.GetEnumerator() => PagesToDisplay.GetEnumerator();

    public IEnumerator GetEnumerator() => PagesToDisplay.GetEnumerator();
  }
}
