/*
 * Holds one page of VMI bins with its pagination data; the VmiBins list starts empty rather than
 * null.
 */
using Jalnotec.Core.WebApi;
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiBinCollectionModel : BaseModel
    {
        public PaginationModel Pagination { get; set; }

        public List<VmiBinModel> VmiBins { get; set; } = new List<VmiBinModel>();
    }
}
