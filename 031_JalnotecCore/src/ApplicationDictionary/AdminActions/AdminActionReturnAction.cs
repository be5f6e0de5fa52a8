/*
 * Lists the follow-up steps an admin action can request after it runs.
 */
namespace Jalnotec.Core.ApplicationDictionary.AdminActions
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// StringEnumConverter makes Json.NET write and read these members by name instead of by
    /// number.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AdminActionReturnAction
    {
        ReloadEntity,
        ReloadPage,
        ShowErrorMessage,
        ShowSuccessMessage,
        NavigateToEntity
    }
}
