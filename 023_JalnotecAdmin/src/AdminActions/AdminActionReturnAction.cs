using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Jalnotec.Admin.AdminActions
{
    /// <summary>
    /// Serialized by member name, so renaming a member changes the string the browser receives and
    /// breaks clients matching on it.
    /// </summary>
    [ JsonConverter(typeof(StringEnumConverter)) ]
    public enum AdminActionReturnAction
    {
        ReloadEntity,

        ReloadPage,

        ShowErrorMessage,

        ShowSuccessMessage,

        NavigateToEntity,

        /// <summary>
        /// Reloads the list page the action was started from.
        /// </summary>
        ReloadDataPage
    }
}
