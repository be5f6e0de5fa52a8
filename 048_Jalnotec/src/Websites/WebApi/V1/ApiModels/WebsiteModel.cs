namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// The current website as the API shows it: the entity's fields by name, its links and, when expanded, its countries, states, languages and currencies.
    /// </summary>
    public class WebsiteModel : BaseModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public bool IsRestricted { get; set; }

        public string WebsiteFavicon { get; set; }

        public string CompanyCountry { get; set; }

        public string CountriesUri { get; set; }

        public CountryCollectionModel Countries { get; set; }

        public string StatesUri { get; set; }

        public StateCollectionModel States { get; set; }

        public string LanguagesUri { get; set; }

        public LanguageCollectionModel Languages { get; set; }

        public string CurrenciesUri { get; set; }

        public CurrencyCollectionModel Currencies { get; set; }
    }
}
