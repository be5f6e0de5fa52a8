/*
 * Bounds a category tree request by an optional depth and starting category; all three properties
 * stay null unless a caller sets them.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Core.Services;

    public class GetCategoryCollectionParameter : ParameterBase
    {
        public GetCategoryCollectionParameter()
        {
        }

        public int? MaxDepth { get; set; }

        public Guid? StartCategoryId { get; set; } = null;

        public bool? IncludeStartCategory { get; set; }
    }
}
