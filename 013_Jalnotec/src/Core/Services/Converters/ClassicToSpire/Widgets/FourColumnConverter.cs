/*
 * Builds the four-column widget's model from its column size fields and maps its four classic
 * column zones to numbered content zones.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    [DependencyName("FourColumn")]
    public class FourColumnConverter : GenericWidgetConverter
    {
        /// <summary>
        /// No base call is made, so the only field this widget gets is the "columns" array built
        /// here.
        /// </summary>
        protected override void PopulateContentModelFields(ContentModelConvertParameter parameter, Node spireNode, Page spirePage, ContentModel contentModel)
        {
            var itemFields = GetContentItemFieldsForContentItem(parameter);

            // If a size field is absent or has no integer value, the size defaults to 3.
            var leftColumnSize = itemFields.FirstOrDefault(o => o.FieldName == "LeftColumnSize")?.IntValue ?? 3;
            var leftCenterColumnSize = itemFields.FirstOrDefault(o => o.FieldName == "LeftCenterColumnSize")?.IntValue ?? 3;
            var rightCenterColumnSize = itemFields.FirstOrDefault(o => o.FieldName == "RightCenterColumnSize")?.IntValue ?? 3;
            var rightColumnSize = itemFields.FirstOrDefault(o => o.FieldName == "RightColumnSize")?.IntValue ?? 3;

            // With LeftColumnSize 6, RightColumnSize 2 and the other two sizes absent, columns
            // becomes [6, 3, 3, 2].
            contentModel.GeneralFields.Add("columns", new[] { leftColumnSize, leftCenterColumnSize, rightCenterColumnSize, rightColumnSize });
        }

        /// <summary>
        /// Zones keep their left-to-right order as Content0 through Content3.
        /// </summary>
        protected override IDictionary<string, string> GetZoneMapping() =>
            new Dictionary<string, string>
            {
                { "LeftColumn", "Content0" },
                { "LeftCenterColumn", "Content1" },
                { "RightCenterColumn", "Content2" },
                { "RightColumn", "Content3" },
            };
    }
}
