/*
 * Turns a category facet DTO into an API model recursively, so the nested sub-category tree
 * becomes a tree of CategoryFacetModel.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Newtonsoft.Json;

    public class CategoryFacetModel
    {
        public CategoryFacetModel()
        {
        }

        public CategoryFacetModel(CategoryFacetDto categoryFacetDto)
        {
            this.CategoryId = categoryFacetDto.CategoryId;
            this.ShortDescription = categoryFacetDto.ShortDescription;
            this.Count = categoryFacetDto.Count;
            this.Selected = categoryFacetDto.Selected;
            // Leaf categories get null, not an empty array, and Any throws if SubCategoryDtos is
            // null. For example, two sub-categories yield a two-element array, each element built
            // by this same constructor.
            this.SubCategoryFacets = categoryFacetDto.SubCategoryDtos.Any() ? categoryFacetDto.SubCategoryDtos.Select(o => new CategoryFacetModel(o)).ToArray() : null;
        }

        public Guid CategoryId { get; set; }

        public string ShortDescription { get; set; }

        public int Count { get; set; }

        public bool Selected { get; set; }

        /// <summary>
        /// Newtonsoft omits this property when it is null, so leaf categories have no
        /// SubCategoryFacets key in the JSON.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<CategoryFacetModel> SubCategoryFacets { get; set; }
    }
}
