/*
 * Holds one page of bin counts with pagination data; the BinCounts list starts empty rather than
 * null.
 */
using Jalnotec.Core.WebApi;
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiCountCollectionModel : BaseModel
    {
        public PaginationModel Pagination { get; set; }

        public List<VmiCountModel> BinCounts { get; set; } = new List<VmiCountModel>();
    }
}
