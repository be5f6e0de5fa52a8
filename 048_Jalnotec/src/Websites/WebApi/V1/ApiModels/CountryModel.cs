namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// A country, mapped by name from the entity; its states are filled by the country mapper.
    /// </summary>
    public class CountryModel : BaseModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Abbreviation { get; set; }

        public string IsoCode2 { get; set; }

        public string IsoCode3 { get; set; }

        public string DistanceUnitOfMeasure { get; set; }

        public ICollection<StateModel> States { get; set; }
    }
}
