using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductModel : BaseModel
    {
        /// <summary>
        /// Wraps the service ProductDto directly without reshaping it.
        /// </summary>
        public ProductDto Product { get; set; }
    }
}
