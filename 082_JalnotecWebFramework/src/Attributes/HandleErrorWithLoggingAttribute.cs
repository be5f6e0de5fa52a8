/*
 * MVC exception filter that first runs the standard HandleErrorAttribute handling and then passes
 * the thrown exception to ErrorHandler.LogAndEmailError.
 */
using System.Web.Mvc;

namespace Jalnotec.WebFramework.Attributes
{
    public class HandleErrorWithLoggingAttribute : HandleErrorAttribute
    {
        public override void OnException(ExceptionContext filterContext)
        {
            base.OnException(filterContext);

            ErrorHandler.LogAndEmailError(filterContext.Exception);
        }
    }
}
