/*
 * Groups autocomplete results into category, product, content and brand lists. Each list is
 * created empty, so callers can add to it without a null check unless a setter replaces it.
 */
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class AutocompleteModel : BaseModel
    {
        public List<AutocompleteItemModel> Categories { get; set; } = new List<AutocompleteItemModel>();

        public List<ProductAutocompleteItemModel> Products { get; set; } = new List<ProductAutocompleteItemModel>();

        public List<AutocompleteItemModel> Content { get; set; } = new List<AutocompleteItemModel>();

        public List<BrandAutocompleteModel> Brands { get; set; } = new List<BrandAutocompleteModel>();
    }
}
