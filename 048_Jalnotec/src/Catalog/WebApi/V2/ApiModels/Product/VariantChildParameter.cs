/*
 * Request parameters that identify one variant child of a product. IncludeAttributes and Expand
 * are passed through as raw strings.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using Jalnotec.Core.WebApi;

    public class VariantChildParameter : BaseParameter
    {
        public Guid ProductId { get; set; }

        public Guid VariantChildId { get; set; }

        public string IncludeAttributes { get; set; }

        public string Expand { get; set; }
    }
}
