namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Creates the content of type <typeparamref name="T"/>; located by the content creator factory for that type.
    /// </summary>
    public interface IContentCreator<T> : IContentCreator
    {
    }
}
