/*
 * Declares read-only settings for an AI service: app key, app secret, URL and default model.
 */
namespace Jalnotec.Core.Plugins.OptiAI
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IOptiAISettings : ISingletonLifetime
    {
        string AppKey { get; }

        string AppSecret { get; }

        string Url { get; }

        string DefaultModel { get; }
    }
}
