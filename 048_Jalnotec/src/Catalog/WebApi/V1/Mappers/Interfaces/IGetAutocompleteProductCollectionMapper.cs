/*
 * Fixes IWebApiMapper for autocomplete product collections. The Obsolete attribute, without its
 * error flag, makes each use a warning carrying its message rather than a failure.
 */
using System;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces
{
    [Obsolete("This is being left around for backwards compatibility.")]
    public interface IGetAutocompleteProductCollectionMapper : IWebApiMapper<AutocompleteProductCollectionParameter, GetAutocompleteProductCollectionParameter, GetAutocompleteProductCollectionResult, AutocompleteProductCollectionModel>
    {
    }
}
