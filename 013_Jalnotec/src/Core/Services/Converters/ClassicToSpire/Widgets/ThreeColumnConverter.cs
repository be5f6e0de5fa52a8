/*
 * Converts a classic three-column layout into a Spire row whose column widths come from the item's
 * size fields, and maps the three classic column zones to Content0, Content1 and Content2 for
 * child widgets.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;
    using System.Collections.Generic;
    using System.Linq;

    [DependencyName("ThreeColumn")]
    public class ThreeColumnConverter : GenericWidgetConverter
    {
        /// <summary>
        /// Skips base population, so the row holds only the columns field.
        /// </summary>
        protected override void PopulateContentModelFields(
            ContentModelConvertParameter parameter,
            Node spireNode,
            Page spirePage,
            ContentModel contentModel)
        {
            // A missing size field or a null IntValue falls back to 4, giving columns 4, 4, 4.
            var fields = this.GetContentItemFieldsForContentItem(parameter);
            var leftColumnSize = fields.FirstOrDefault(o => o.FieldName == "LeftColumnSize")?.IntValue ?? 4;
            var centerColumnSize = fields.FirstOrDefault(o => o.FieldName == "CenterColumnSize")?.IntValue ?? 4;
            var rightColumnSize = fields.FirstOrDefault(o => o.FieldName == "RightColumnSize")?.IntValue ?? 4;

            // Sizes are copied in left, center, right order and their sum is not checked, e.g. 3,
            // 6 and 3 give [3, 6, 3].
            contentModel.GeneralFields.Add(
                "columns",
                new[] {leftColumnSize, centerColumnSize, rightColumnSize});
        }

        protected override IDictionary<string, string> GetZoneMapping()
        {
            return new Dictionary<string, string>
            {
                { "LeftColumn", "Content0" },
                { "CenterColumn", "Content1" },
                { "RightColumn", "Content2" }
            };
        }
    }
}
