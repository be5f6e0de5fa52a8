namespace Jalnotec.Core.Plugins.Content
{
    /// <summary>
    /// Previewing is the first member and so the default value.
    /// </summary>
    public enum ContentMode
    {
        Previewing,
        Editing,
        Viewing,
        // Modes that the site context and the promotion engine name; no provider here sets them.
        Review,
        Draft,
        Staging,
        Live,
        // A page taking part in an A/B experiment (082's ContentItemActionResultHandler).
        Experiment,
        // The content admin shell's modes: the storefront as a browser shows it, or as the mobile app does.
        Normal,
        MobileApp,
        // The shell's publish preview, which its view names; no provider here sets it.
        PublishPreview
    }
}
