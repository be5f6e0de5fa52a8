/*
 * Contract that decides whether an HttpContext is acceptable, as a bool.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using System.Web;

    public interface IHttpContextValidator
    {
        bool ContextIsValid(HttpContext httpContext);
    }
}
