namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// A state, mapped by name from the entity.
    /// </summary>
    public class StateModel : BaseModel
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Abbreviation { get; set; }

        public string CountryId { get; set; }
    }
}
