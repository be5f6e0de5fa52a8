/*
 * Extension helpers for MVC controllers. One builds a JsonResult from data and a request behavior.
 * The other runs the controller's non-public generic TryUpdateModel through reflection, so binding
 * with an exclusion list can be started from outside the controller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace System.Web.Mvc
{
    public static class ControllerExtensions
    {
        public static JsonResult JsonResult(this Controller controller, object data, JsonRequestBehavior behavior, JsonSerializerSettings settings = null)
        {
            // Null ContentType and ContentEncoding leave JsonResult's own defaults in effect when
            // it executes.
            return new JsonResult
            {
                Data = data,
                ContentType = null,
                ContentEncoding = null,
                JsonRequestBehavior = behavior
            };
        }

#pragma warning disable PC001 // API not supported on all platforms
        public static void UpdateModel(this Controller controller, object model, IList<string> excludedProperties, string prefix)
        {
            // Picks the first non-public five-parameter TryUpdateModel, then closes it over the
            // model's runtime type so binding uses that type's properties; the null include list
            // applies no include filter, and excludedProperties must not be null because ToArray
            // is called on it.
            MethodInfo method = controller.GetType().GetMethods(BindingFlags.FlattenHierarchy | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(o => o.Name == "TryUpdateModel" && o.GetParameters().Count() == 5);
            MethodInfo mi = method.MakeGenericMethod(model.GetType());
            string[] includeProperties = null;
            mi.Invoke(controller, new object[] { model, prefix, includeProperties, excludedProperties.ToArray(), controller.ValueProvider });
        }
#pragma warning restore PC001 // API not supported on all platforms
    }
}
