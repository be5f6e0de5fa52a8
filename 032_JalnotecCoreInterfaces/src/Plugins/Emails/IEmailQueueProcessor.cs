namespace Jalnotec.Core.Interfaces.Plugins.Emails
{
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// In Plugins, an IEmailQueueProcessor processes the email queue according to its configuration.
    /// </summary>
    public interface IEmailQueueProcessor : ISingletonLifetime
    {
        /// <summary>
        /// Start and stop form a pair, since the processor is a singleton shared by the whole
        /// application.
        /// </summary>
        void StartEmailQueueProcessor();

        void StopEmailQueueProcessor();
    }
}
