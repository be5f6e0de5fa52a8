/*
 * View kind, sent by its name in the help link query.
 */
namespace Jalnotec.HelpLinks
{
    public enum ViewTypeEnum
    {
        Detail,
        List,
    }
}
