using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Spire.Models;

namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    /// <summary>
    /// Converts widgets from classic format to Spire format.
    /// </summary>
    public interface IWidgetConverter : IDependency, IExtension
    {
        /// <summary>
        /// Converts a widget from classic to Spire format.
        /// </summary>
        /// <param name="parameter">Parameter object containing contextual information regarding the classic to spire conversion.</param>
        /// <returns>A list of Spire <see cref="WidgetModel"/>s for given classic WidgetProfile.</returns>
        IList<WidgetModel> Convert(WidgetConvertParameter parameter);

        /// <summary>
        /// Returns the Spire widget type that the given parameter's widget should be converted to.
        /// </summary>
        /// <param name="parameter">Parameter object containing contextual information regarding the classic to spire conversion.</param>
        /// <returns>String name of the Spire widget type e.g "CustomerWidget".</returns>
        string GetWidgetType(WidgetConvertParameter parameter);

        /// <summary>
        /// Map the widget zone from Classic to Spire when necessary.
        /// </summary>
        /// <param name="zone">The widget zone.</param>
        /// <returns>The widget zone.</returns>
        string ConvertZone(string zone);
    }
}
