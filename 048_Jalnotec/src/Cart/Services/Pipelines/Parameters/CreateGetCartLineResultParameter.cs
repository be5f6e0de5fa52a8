/*
 * Input for the CreateGetCartLineResult pipes: the cart result being built, an order line and a
 * product DTO.
 */
namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateGetCartLineResultParameter : PipeParameterBase
    {
        public GetCartResult GetCartResult { get; set; }

        public OrderLine CartLine { get; set; }

        public ProductDto ProductDto { get; set; }
    }
}
