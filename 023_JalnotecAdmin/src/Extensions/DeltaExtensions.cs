namespace Jalnotec.Admin.Extensions
{
    using System.Linq;
    using Microsoft.AspNet.OData;

    /// <summary>
    /// Whether a PATCH set a property, as the OData controllers ask before acting on its new value.
    /// </summary>
    public static class DeltaExtensions
    {
        public static bool PropertyChanged<T>(this Delta<T> delta, string propertyName)
            where T : class
        {
            return delta.GetChangedPropertyNames().Contains(propertyName);
        }
    }
}
