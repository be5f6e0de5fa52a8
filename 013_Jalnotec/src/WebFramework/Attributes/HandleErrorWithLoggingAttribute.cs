using System.Web.Mvc;

namespace Jalnotec.WebFramework.Attributes
{
    /// <summary>
    /// Handles unhandled errors that are encountered in an action of a controller.
    /// </summary>
    public class HandleErrorWithLoggingAttribute : HandleErrorAttribute
    {
        /// <inheritdoc />
        public override void OnException(ExceptionContext filterContext)
        {
            // Only exceptions that end up marked handled, by the base filter or by one that ran
            // earlier, are logged and e-mailed. Exceptions left unhandled are skipped here.
            base.OnException(filterContext);

            if (!filterContext.ExceptionHandled)
            {
                return;
            }

            ErrorHandler.LogAndEmailError(filterContext.Exception);
        }
    }
}
