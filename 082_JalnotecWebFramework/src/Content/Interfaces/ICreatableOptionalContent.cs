namespace Jalnotec.WebFramework.Content.Interfaces
{
    /// <summary>
    /// Marks a page type whose creator runs only when optional content is asked for
    /// (ContentInitializer.RunOptional), not at the website's first initialization.
    /// </summary>
    public interface ICreatableOptionalContent
    {
    }
}
