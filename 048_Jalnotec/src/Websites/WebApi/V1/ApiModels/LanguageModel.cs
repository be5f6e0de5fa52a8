namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// A language of the website, mapped by name from the LanguageDto.
    /// </summary>
    public class LanguageModel : BaseModel
    {
        public string Id { get; set; }

        public string LanguageCode { get; set; }

        public string CultureCode { get; set; }

        public string Description { get; set; }

        public string ImageFilePath { get; set; }

        public bool IsDefault { get; set; }

        public string CurrencyPositioning { get; set; }
    }
}
