namespace Jalnotec.Admin.Dtos
{
    using System;

    /// <summary>
    /// One entity that a batch change could not make, with why.
    /// </summary>
    public class EntityExceptionDto
    {
        public Guid Id { get; set; }

        public string FailureMessage { get; set; }

        public string FriendlyFailureMessage { get; set; }
    }
}
