/*
 * Obsolete request for legacy product autocomplete: query text, an optional category scope and an
 * optional, overridable result cap with no default.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    [System.Obsolete("This is being left around for backwards compatibility.")]
    public class AutocompleteProductCollectionParameter : BaseParameter
    {
        public string Query { get; set; }

        public Guid? CategoryId { get; set; }

        public virtual int? MaximumResults { get; set; }
    }
}
