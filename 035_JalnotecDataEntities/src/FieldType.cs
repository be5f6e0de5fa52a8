namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// Stored by number, so values must not be renumbered.
    /// </summary>
    public enum FieldType
    {
        General = 0,
        Contextual = 1,

        // The names the content library's pages and widgets give their fields (030).
        Core = 2,
        Shared = 3,
        Literal = 4,
        Localization = 5,
    }
}
