namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Marks a page type that a content creator may create.
    /// </summary>
    public interface ICreatableContent
    {
    }
}
