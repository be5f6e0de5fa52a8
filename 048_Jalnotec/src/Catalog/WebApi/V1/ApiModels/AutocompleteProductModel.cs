/*
 * Obsolete product autocomplete entry with the product's identifier, name, ERP number, short
 * description, detail page URL and small image path. Unlike the newer item model, its Id is a
 * non-nullable Guid.
 */
using System;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    [System.Obsolete("This is being left around for backwards compatibility.")]
    public class AutocompleteProductModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        // ReSharper disable once InconsistentNaming
        public string ERPNumber { get; set; }

        public string ShortDescription { get; set; }

        public string ProductDetailUrl { get; set; }

        public string SmallImagePath { get; set; }
    }
}
