/*
 * Maps a unit-of-measure search word to a synonym string.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutUomSynonymProvider
    {
        string GetUomSynonym(string searchWord);
    }
}
