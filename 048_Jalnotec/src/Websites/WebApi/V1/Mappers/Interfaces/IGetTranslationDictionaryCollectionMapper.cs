/*
 * Takes a TranslationDictionaryCollectionParameter model rather than a plain string and passes
 * GetTranslationDictionaryCollectionParameter to the service. It returns
 * TranslationDictionaryCollectionModel built from GetTranslationDictionaryCollectionResult and
 * declares nothing more.
 */
namespace Jalnotec.Websites.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;
    using Jalnotec.Websites.WebApi.V1.ApiModels;
    using System;
    using System.Linq;
    using System.Net.Http;

    public interface IGetTranslationDictionaryCollectionMapper : IWebApiMapper<TranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionParameter, GetTranslationDictionaryCollectionResult, TranslationDictionaryCollectionModel>
    {
    }
}
