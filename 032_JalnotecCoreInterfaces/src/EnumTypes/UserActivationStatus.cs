namespace Jalnotec.Core.Interfaces.EnumTypes
{
    /// <summary>
    /// Statuses move forward from EmailNotSent through EmailSent to Activated; the numbers are
    /// explicit, so keep them unchanged if stored.
    /// </summary>
    public enum UserActivationStatus
    {
        /// <summary>
        /// This represents the status of the user when an activation email is pending send. This is the initial state.
        /// </summary>
        EmailNotSent = 0,

        /// <summary>
        /// This represents the status of the user when the account has been created and the activation email has been sent.
        /// </summary>
        EmailSent = 1,

        /// <summary>
        /// This represents the status of the user when the account have been created and the user has already clicked the link in the activation email to activate their account.
        /// </summary>
        Activated = 2
    }
}
