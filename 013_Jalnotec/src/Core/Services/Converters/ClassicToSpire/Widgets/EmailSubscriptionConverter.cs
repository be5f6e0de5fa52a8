/*
 * Renames three classic email subscription fields to model field names. All other fields fall back
 * to camel-casing.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    [DependencyName("EmailSubscription")]
    public class EmailSubscriptionConverter : GenericWidgetConverter
    {
        protected override IDictionary<string, string> GetContentModelFieldNameMapping() =>
            new Dictionary<string, string>
            {
                { "Instructions", "description" },
                { "PlaceHolderText", "placeholder" },
                { "SuccessMessage", string.Empty }
            };
    }
}
