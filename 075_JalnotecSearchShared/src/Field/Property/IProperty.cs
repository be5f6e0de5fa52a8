namespace Jalnotec.Search.Shared.Field.Property
{
    /// <summary>
    /// A property value that is indexed; <see cref="Properties"/> holds them by name.
    /// </summary>
    public interface IProperty
    {
    }
}
