/*
 * Joins an exception's message with the message of every inner exception, outermost first, into
 * one string.
 */
using System;

namespace Jalnotec.Integration.WebService
{
    public static class ExceptionMessageHelper
    {
        public static string GetFullErrorMessage(Exception ex)
        {
            string message = ex.Message;

            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                // A blank line and a label separate each level.
                message += "\n\nInner Exception: " + ex.Message;
            }

            return message;
        }
    }
}
