/*
 * Web API input for the category tree; GetCategoryTreeMapper caps MaxDepth at 3.
 */
namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    using System;

    using Jalnotec.Core.WebApi;

    public class CategoryTreeParameter : BaseParameter
    {
        public int? MaxDepth { get; set; }

        public Guid? StartCategoryId { get; set; }
    }
}
