/*
 * Query options for a category listing: an optional depth limit, an optional starting category and
 * whether to include that start category itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class CategoryCollectionParameter : BaseParameter
    {
        public int? MaxDepth { get; set; }

        public Guid? StartCategoryId { get; set; }
        
        public bool? IncludeStartCategory { get; set; }
    }
}
