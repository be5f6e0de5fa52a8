/*
 * Converts the frequently purchased widget, adding a fixed purchase type to the inherited field
 * population.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("FrequentlyPurchased")]
    public class FrequentlyPurchasedConverter : GenericWidgetConverter
    {
        protected override void PopulateContentModelFields(ContentModelConvertParameter parameter, Jalnotec.Data.Entities.Node spireNode, Jalnotec.Data.Entities.Page spirePage, Jalnotec.Spire.Models.ContentModel contentModel)
        {
            base.PopulateContentModelFields(parameter, spireNode, spirePage, contentModel);
            // This runs after the inherited population, so the fixed "frequently" value is added
            // alongside whatever fields the base produced.
            contentModel.GeneralFields.Add("purchaseType", "frequently");
        }
    }
}
