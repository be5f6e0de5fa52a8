/*
 * Registers AutoMapper type maps whose type pairs match the ObjectToObjectMapper.Map calls in
 * these mappers. They cover website, country, state, language, currency, site message, settings
 * and translation dictionary types, plus the two API-to-service parameter maps.
 */
using AutoMapper;
using Jalnotec.Websites.WebApi.V1.ApiModels;
using State = Jalnotec.Data.Entities.State;

namespace Jalnotec.Websites.WebApi.V1.Mappers.Mapping
{
    public class WebsiteMapperProfile : Profile
    {
        public WebsiteMapperProfile()
        {
            // CompanyCountry is flattened from Country.Name and is null when the website has no
            // country. The four collections are skipped because GetWebsiteMapper fills them from
            // separate service results.
            this.CreateMap<Data.Entities.Website, WebsiteModel>()
                .ForMember(x => x.CompanyCountry, y => y.MapFrom(o => o.Country != null ? o.Country.Name : null))
                .ForMember(x => x.Countries, y => y.Ignore())
                .ForMember(x => x.States, y => y.Ignore())
                .ForMember(x => x.Languages, y => y.Ignore())
                .ForMember(x => x.Currencies, y => y.Ignore());

            // A country's States are left unmapped here.
            this.CreateMap<Data.Entities.Country, CountryModel>()
                .ForMember(x => x.States, y => y.Ignore());

            this.CreateMap<State, StateModel>();

            this.CreateMap<Data.Entities.Dtos.LanguageDto, LanguageModel>();
            this.CreateMap<Data.Entities.Dtos.CurrencyDto, CurrencyModel>();

            // for site messages
            this.CreateMap<Data.Entities.Dtos.SiteMessageDto, SiteMessageModel>();
            // Type pair used by GetSiteMessageCollectionMapper.MapParameter, which then sets the
            // language flags itself.
            this.CreateMap<SiteMessageCollectionParameter, Jalnotec.Websites.Services.Parameters.GetSiteMessageCollectionParameter>();

            // for getsettings
            this.CreateMap<Websites.Services.Results.GetWebsiteSettingsResult, WebsiteSettingsModel>();

            // for translation dictionary
            this.CreateMap<Data.Entities.TranslationDictionary, TranslationDictionaryModel>();
            this.CreateMap<TranslationDictionaryCollectionParameter, Websites.Services.Parameters.GetTranslationDictionaryCollectionParameter>();
        }
    }
}
