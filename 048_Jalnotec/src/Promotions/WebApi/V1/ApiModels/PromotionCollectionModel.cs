/*
 * API response that wraps the promotion models built by the collection mapper.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Promotions.WebApi.V1.ApiModels
{
    public class PromotionCollectionModel : BaseModel
    {
        public ICollection<PromotionModel> Promotions { get; set; }
    }
}
