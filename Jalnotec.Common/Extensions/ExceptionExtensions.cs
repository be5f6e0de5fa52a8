namespace Jalnotec.Common.Extensions
{
    using System;

    public static class ExceptionExtensions
    {
        /// <summary>
        /// The message of the exception and of each inner exception, outermost first: for A
        /// wrapping B the result is "A Inner Exception: B".
        /// </summary>
        public static string GetFullErrorMessage(this Exception exception)
        {
            var message = exception.Message;
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
                message += " Inner Exception: " + exception.Message;
            }

            return message;
        }
    }
}
