/*
 * Contract for a creator whose single GetOrCreate call returns an int.
 */
namespace Jalnotec.WebFramework.Content.Interfaces
{
    public interface IContentCreator
    {
        int GetOrCreate();
    }
}
