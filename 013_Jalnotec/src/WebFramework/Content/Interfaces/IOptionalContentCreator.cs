/*
 * Extends IContentCreator with ShouldCreate, a yes/no check beside GetOrCreate.
 */
namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IOptionalContentCreator : IContentCreator
    {
        bool ShouldCreate();
    }
}
