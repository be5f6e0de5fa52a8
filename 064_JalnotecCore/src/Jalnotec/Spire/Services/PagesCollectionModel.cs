/*
 * Pairs a list of pages with pagination data. Pagination starts as a new object, while Pages
 * starts null.
 */
namespace Jalnotec.Spire.Services
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Spire.Models;

    public class PagesCollectionModel
    {
        public IList<PageModel> Pages { get; set; }
        public PaginationModel Pagination { get; set; } = new PaginationModel();
    }
}
