/*
 * Request model bound from the URI; PageName comes from the route segment.
 */
using Jalnotec.Core.WebApi;
using Newtonsoft.Json;

namespace Jalnotec.MobileApp.WebApi.V1.ApiModels
{
    public class MobileContentParameter
    {
        public string PageName { get; set; }
    }
}
