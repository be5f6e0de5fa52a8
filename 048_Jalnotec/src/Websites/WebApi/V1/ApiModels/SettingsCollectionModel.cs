namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// The settings the caller asked for, by name.
    /// </summary>
    public class SettingsCollectionModel : BaseModel
    {
        public Dictionary<string, object> SettingsCollection { get; set; }
    }
}
