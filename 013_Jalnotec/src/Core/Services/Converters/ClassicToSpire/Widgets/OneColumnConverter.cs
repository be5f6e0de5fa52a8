/*
 * Converts a classic one-column layout into a single row that is 12 wide, and renames its
 * "Content" zone to "Content0" for the widgets placed inside it.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;
    using System.Collections.Generic;

    [DependencyName("OneColumn")]
    public class OneColumnConverter : GenericWidgetConverter
    {
        /// <summary>
        /// Does not call base, so the row carries only the columns field [12] and no fields from
        /// the classic item.
        /// </summary>
        protected override void PopulateContentModelFields(
            ContentModelConvertParameter parameter,
            Node spireNode,
            Page spirePage,
            ContentModel contentModel)
        {
            contentModel.GeneralFields.Add("columns", new[] {12});
        }

        protected override IDictionary<string, string> GetZoneMapping()
        {
            return new Dictionary<string, string>
            {
                { "Content", "Content0" }
            };
        }
    }
}
