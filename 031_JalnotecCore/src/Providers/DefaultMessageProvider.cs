namespace Jalnotec.Core.Providers
{
    using Jalnotec.Core.Interfaces.Plugins.Caching;

    /// <summary>
    /// Answers every message with its coded default and touches no store: reading one of its
    /// properties gives the default text and leaves the description that the property passed in
    /// the per-request cache under "DefaultMessageProvider_Description", where
    /// LoadDefaultDataStartupTask reads it to seed the default messages.
    /// </summary>
    public class DefaultMessageProvider : MessageProvider
    {
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public DefaultMessageProvider(IPerRequestCacheManager perRequestCacheManager)
        {
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public override string GetMessage(string name, string defaultValue, string description = "")
        {
            this.perRequestCacheManager.Add("DefaultMessageProvider_Description", description);
            return defaultValue;
        }
    }
}
