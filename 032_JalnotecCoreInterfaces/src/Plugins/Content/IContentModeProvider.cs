/*
 * Defines three content modes and a provider contract that exposes the current mode and an
 * unpublished-content flag, and can switch modes.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Content
{
    using Jalnotec.Core.Interfaces.Dependency;

    public enum ContentMode
    {
        Previewing,
        Editing,
        Viewing
    }

    public interface IContentModeProvider : IDependency
    {
        ContentMode CurrentContentMode { get; }

        bool DisplayUnpublishedContent { get; }

        void SwitchMode(ContentMode contentMode);
    }
}
