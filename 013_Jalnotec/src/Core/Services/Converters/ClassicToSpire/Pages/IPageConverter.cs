using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Pages
{
    /// <summary>
    /// Converts node data (minus field values) from classic format to Spire format.
    /// </summary>
    public interface IPageConverter : IDependency, IExtension
    {
        /// <summary>
        /// Converts node info from classic to Spire format.
        /// </summary>
        /// <param name="parameter">An object with all the context needed to convert a node.</param>
        /// <returns>An instance of an Jalnotec <see cref="Node"/> entity in the Spire format.</returns>
        Node Convert(PageConvertParameter parameter);

        /// <summary>
        /// Determine what Spire content type should be used.
        /// </summary>
        /// <param name="parameter">An object with all the context needed to convert a node.</param>
        /// <param name="spireNode">An instance of an Jalnotec <see cref="Node"/> entity in the Spire format.</param>
        /// <returns>A Spire CMS content type.</returns>
        string GetNodeType(PageConvertParameter parameter, Node spireNode);
    }
}
