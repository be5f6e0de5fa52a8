/*
 * Declares a lookup returning the Uom synonym string for a search word.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutUomSynonymProvider
    {
        string GetUomSynonym(string searchWord);
    }
}
