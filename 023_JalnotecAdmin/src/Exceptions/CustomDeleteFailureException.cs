namespace Jalnotec.Admin.Exceptions
{
    using System;

    /// <summary>
    /// Thrown by a controller's delete hook to refuse deleting one entity; its message is shown.
    /// </summary>
    public class CustomDeleteFailureException : Exception
    {
        public CustomDeleteFailureException(string message)
            : base(message)
        {
        }
    }
}
