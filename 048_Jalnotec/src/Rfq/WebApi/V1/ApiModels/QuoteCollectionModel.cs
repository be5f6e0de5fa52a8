/*
 * API model for a page of quotes with pagination and salesperson data. Quotes starts as an empty
 * list, so it is not null unless assigned null.
 */
namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;
    using System.Collections.Generic;

    public  class QuoteCollectionModel : BaseModel
    {
        public IList<QuoteModel> Quotes { get; set; } = new List<QuoteModel>();

        public PaginationModel Pagination { get; set; }

        public IList<SalespersonModel> SalespersonList { get; set; }
    }
}
