/*
 * Reports the current content mode and related flags, switches to or previews a mode, and accepts
 * a callback that supplies the page context's mode.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Content
{
    public interface IContentModeProvider : IDependency
    {
        ContentMode CurrentContentMode { get; }

        bool DisplayUnpublishedContent { get; }

        bool BypassFilters { get; }

        bool IsShellRequest { get; }

        bool HasValidCmsSignature { get; }

        void SwitchMode(ContentMode contentMode);

        void PreviewMode(ContentMode contentMode);

        void SetGetPageContextContentMode(Func<ContentMode> value);
    }
}
