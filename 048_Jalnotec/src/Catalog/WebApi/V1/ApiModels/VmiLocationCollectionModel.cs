/*
 * Holds one page of VMI locations with pagination data; the VmiLocations list starts empty rather
 * than null.
 */
using Jalnotec.Core.WebApi;
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiLocationCollectionModel : BaseModel
    {
        public PaginationModel Pagination { get; set; }

        public List<VmiLocationModel> VmiLocations { get; set; } = new List<VmiLocationModel>();
    }
}
