/*
 * Describes an autocomplete request as query text plus flags choosing which kinds of result to
 * include, next to an older product-only parameter kept under an Obsolete attribute.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Core.Services;

    public class GetAutocompleteParameter : ParameterBase
    {
        public GetAutocompleteParameter()
        {
        }

        public string Query { get; set; }

        /// <summary>
        /// Category, content, product and brand results start on until a caller turns one off;
        /// SpireContent alone starts false.
        /// </summary>
        public bool CategoryEnabled { get; set; } = true;

        public bool ContentEnabled { get; set; } = true;

        public bool ProductEnabled { get; set; } = true;

        public bool BrandEnabled { get; set; } = true;

        public bool SpireContent { get; set; } = false;
    }

    [Obsolete("This is being left around for backwards compatibility.")]
    public class GetAutocompleteProductCollectionParameter : ParameterBase
    {
        public GetAutocompleteProductCollectionParameter()
        {
        }

        /// <summary>
        /// These members are virtual, so a subclass can override them.
        /// </summary>
        public virtual string SearchCriteria { get; set; }

        public virtual int? MaxResults { get; set; }

        public virtual Guid? CategoryId { get; set; }
    }
}
