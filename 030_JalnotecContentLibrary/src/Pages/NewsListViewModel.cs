/*
 * Carries a news list's id, the news pages to show and paging information to a view.
 */
using System.Collections.Generic;

namespace Jalnotec.ContentLibrary.Pages {
    public class NewsListViewModel {
        public virtual string NewsListId { get; set; }

        public virtual IList<NewsPage> NewsPages { get; set; }

        public virtual PagingInfo PagingInfo { get; set; }
    }
}
