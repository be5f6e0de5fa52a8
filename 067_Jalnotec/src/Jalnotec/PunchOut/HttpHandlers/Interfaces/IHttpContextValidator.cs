/*
 * Gives a yes-or-no verdict on a given HttpContext.
 */
using System.Web;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IHttpContextValidator
    {
        bool ContextIsValid(HttpContext httpContext);
    }
}
