namespace Jalnotec.Core.Plugins.Content
{
    /// <summary>
    /// Previewing is the first member and so the default value.
    /// </summary>
    public enum ContentMode
    {
        Previewing,
        Editing,
        Viewing
    }
}
