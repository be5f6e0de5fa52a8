namespace Jalnotec.Core.Plugins.OptiAI
{
    using Jalnotec.Common.Providers;

    /// <summary>
    /// The AI service's connection, from the app settings OptiAI_AppKey, OptiAI_AppSecret, OptiAI_Url and
    /// OptiAI_DefaultModel; each is null when unset, which leaves the AI features off.
    /// </summary>
    public class OptiAISettings : IOptiAISettings
    {
        public string AppKey { get; } = AppSettingProvider.Current["OptiAI_AppKey"];

        public string AppSecret { get; } = AppSettingProvider.Current["OptiAI_AppSecret"];

        public string Url { get; } = AppSettingProvider.Current["OptiAI_Url"];

        public string DefaultModel { get; } = AppSettingProvider.Current["OptiAI_DefaultModel"];
    }
}
