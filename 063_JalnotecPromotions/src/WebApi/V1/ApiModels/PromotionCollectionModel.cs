/*
 * Wraps a list of promotion models as the API response body.
 */
using Jalnotec.Core.WebApi;
using System.Collections.Generic;

namespace Jalnotec.Promotions.WebApi.V1.ApiModels
{
	public class PromotionCollectionModel : BaseModel
	{
		public ICollection<PromotionModel> Promotions { get; set; }
	}
}
