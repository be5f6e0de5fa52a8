/*
 * Exposes an OData EDM model through one static read-only property.
 */
using Microsoft.OData.Edm;

namespace Jalnotec.Admin.Controllers
{
    public static partial class ODataEdmModelProvider
    {
        /// <summary>
        /// Each read returns LazyEdmModel.Value.
        /// </summary>
        public static IEdmModel EdmModel => LazyEdmModel.Value;
    }
}
