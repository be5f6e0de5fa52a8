/*
 * The generic type mapping sends both purchased-product classic widgets to the same Spire type, so
 * this converter tags recently purchased ones with purchaseType "recently" to tell them apart.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    [DependencyName("RecentlyPurchased")]
    public class RecentlyPurchasedConverter : GenericWidgetConverter
    {
        protected override void PopulateContentModelFields(
            ContentModelConvertParameter parameter,
            Node spireNode,
            Page spirePage,
            ContentModel contentModel)
        {
            // Keeps the generic field population before the tag is added.
            base.PopulateContentModelFields(parameter, spireNode, spirePage, contentModel);

            contentModel.GeneralFields.Add("purchaseType", "recently");
        }
    }
}
