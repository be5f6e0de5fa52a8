/*
 * Registers, at bootstrap order 99, AutoMapper maps from website data entities to WebsiteModel and
 * its country, state, language and currency API models, then applies them through StaticMapper.
 * The website's Countries, States, Languages and Currencies and a country's States are ignored, so
 * those collections stay unmapped by these maps.
 */
using System.Diagnostics.CodeAnalysis;

using AutoMapper;

using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;

namespace Jalnotec.Websites.WebApi.V1.Mappers
{
    [BootStrapperOrder(99)]
    [ExcludeFromCodeCoverage]
    public class WebsiteMapperStartupTask : IStartupTask
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            Mapper.CreateMap<WebSite, WebsiteModel>().ForMember(x => x.Countries, y => y.Ignore()).ForMember(x => x.States, y => y.Ignore())
                .ForMember(x => x.Languages, y => y.Ignore()).ForMember(x => x.Currencies, y => y.Ignore());
            Mapper.CreateMap<Country, CountryModel>().ForMember(x => x.States, y => y.Ignore());
            Mapper.CreateMap<State, StateModel>();
            Mapper.CreateMap<Language, LanguageModel>();
            Mapper.CreateMap<Currency, CurrencyModel>();
            // Runs after all five CreateMap calls so every map is registered before it applies.
            StaticMapper.Apply();
        }
    }
}
