/*
 * Input for the mobile content service, naming the page to look up.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.MobileApp.Services.Parameters
{
    public class GetMobileContentParameter : ParameterBase
    {
        public string PageName { get; set; }
    }
}
