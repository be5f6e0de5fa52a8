/*
 * Converts a classic two-column layout into a Spire row sized from its LeftColumnSize and
 * RightColumnSize fields, and maps the LeftColumn and RightColumn zones to Content0 and Content1.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;
    using System.Collections.Generic;
    using System.Linq;

    [DependencyName("TwoColumn")]
    public class TwoColumnConverter : GenericWidgetConverter
    {
        /// <summary>
        /// There is no base call, so columns is the only field this row gets.
        /// </summary>
        protected override void PopulateContentModelFields(
            ContentModelConvertParameter parameter,
            Node spireNode,
            Page spirePage,
            ContentModel contentModel)
        {
            // A missing size field or a null IntValue falls back to 6, giving columns 6, 6.
            var fields = this.GetContentItemFieldsForContentItem(parameter);
            var leftColumnSize = fields.FirstOrDefault(o => o.FieldName == "LeftColumnSize")?.IntValue ?? 6;
            var rightColumnSize = fields.FirstOrDefault(o => o.FieldName == "RightColumnSize")?.IntValue ?? 6;

            // The order is left then right and the sum is not checked, e.g. 4 and 8 give [4, 8].
            contentModel.GeneralFields.Add(
                "columns",
                new[] {leftColumnSize, rightColumnSize});
        }

        protected override IDictionary<string, string> GetZoneMapping()
        {
            return new Dictionary<string, string>
            {
                { "LeftColumn", "Content0" },
                { "RightColumn", "Content1" }
            };
        }
    }
}
