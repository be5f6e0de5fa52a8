/*
 * Carries the outcome of validating a PunchOut request: whether it passed, the error message, and
 * a user profile.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
    using Jalnotec.Data.Entities;

    public class PunchOutValidationResult
    {
        #region Properties

        public virtual bool IsValid { get; set; }

        public virtual string Message { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        #endregion
    }
}
