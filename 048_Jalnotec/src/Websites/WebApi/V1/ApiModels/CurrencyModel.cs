namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// A currency of the website, mapped by name from the CurrencyDto.
    /// </summary>
    public class CurrencyModel : BaseModel
    {
        public string Id { get; set; }

        public string CurrencyCode { get; set; }

        public string Description { get; set; }

        public string CurrencySymbol { get; set; }

        public bool IsDefault { get; set; }
    }
}
