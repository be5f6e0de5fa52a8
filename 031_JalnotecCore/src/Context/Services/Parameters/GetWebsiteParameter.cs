/*
 * Pairs the unit of work with the HTTP context for a website request; both come through the
 * constructor and stay settable.
 */
using System.Web;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Context.Services.Parameters
{
    public class GetWebsiteParameter
    {
        public GetWebsiteParameter(IUnitOfWork unitOfWork, HttpContextBase httpContext)
        {
            UnitOfWork = unitOfWork;
            HttpContext = httpContext;
        }

        public IUnitOfWork UnitOfWork { get; set; }

        public HttpContextBase HttpContext { get; set; }
    }
}
