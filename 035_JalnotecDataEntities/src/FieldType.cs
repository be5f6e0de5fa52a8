namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// Stored by number, so values must not be renumbered.
    /// </summary>
    public enum FieldType
    {
        General = 0,
        Contextual = 1,
    }
}
