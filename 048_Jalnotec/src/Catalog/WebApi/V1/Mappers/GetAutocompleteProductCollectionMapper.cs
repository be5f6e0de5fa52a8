/*
 * Converts an autocomplete request into a product search parameter, and converts the service's
 * product list into autocomplete models. MapParameter copies the query, category and result limit
 * across under the service's names. MapResult maps each product through the object mapper
 * inherited from the base class, then sends its small image path through the CDN helper before
 * adding it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    /// <summary>
    /// Kept only so older callers still resolve.
    /// </summary>
    [Obsolete("This is being left around for backwards compatibility.")]
    public class GetAutocompleteProductCollectionMapper : GetProductMapperBase, IGetAutocompleteProductCollectionMapper
    {
        public GetAutocompleteProductCollectionMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
        : base(urlHelper, objectToObjectMapper)
        {
        }

        /// <summary>
        /// Query becomes SearchCriteria and MaximumResults becomes MaxResults; apiParameter is
        /// dereferenced directly, so it must not be null.
        /// </summary>
        public virtual GetAutocompleteProductCollectionParameter MapParameter(AutocompleteProductCollectionParameter apiParameter, HttpRequestMessage request)
        {
            return new GetAutocompleteProductCollectionParameter
                        {
                            SearchCriteria = apiParameter.Query,
                            CategoryId = apiParameter.CategoryId,
                            MaxResults = apiParameter.MaximumResults
                        };
        }

        /// <summary>
        /// Each product becomes an autocomplete product through the object mapper, in the service's order.
        /// </summary>
        public virtual AutocompleteProductCollectionModel MapResult(GetAutocompleteProductCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Products starts as an empty list and null ProductDtos are read as an empty list, so
            // callers get an empty collection rather than null when the service returns nothing.
            var model = new AutocompleteProductCollectionModel { Products = new List<AutocompleteProductModel>() };
            foreach (var productDto in serviceResult.ProductDtos ?? new List<ProductDto>().AsReadOnly())
            {
                var autocompleteProduct = this.ObjectToObjectMapper.Map<ProductDto, AutocompleteProductModel>(productDto);
                this.ClearUnauthorizedFields(autocompleteProduct);
                model.Products.Add(autocompleteProduct);
            }

            return model;
        }

        /// <summary>
        /// Only the small image path changes here: it is rewritten through the CDN helper, and no
        /// other field is cleared.
        /// </summary>
        private void ClearUnauthorizedFields(AutocompleteProductModel autocompleteProduct)
        {
            autocompleteProduct.SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(autocompleteProduct.SmallImagePath);
        }
    }
}
