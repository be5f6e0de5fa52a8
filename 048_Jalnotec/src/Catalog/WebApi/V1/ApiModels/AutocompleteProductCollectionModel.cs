/*
 * Obsolete response wrapping a collection of legacy product autocomplete entries; the Products
 * collection is not initialized and may be null.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    [System.Obsolete("This is being left around for backwards compatibility.")]
    public class AutocompleteProductCollectionModel : BaseModel
    {
        public ICollection<AutocompleteProductModel> Products { get; set; }
    }
}
