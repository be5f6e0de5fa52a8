/*
 * Lists the four kinds of criterion a tree filter search term can target.
 */
namespace Jalnotec.WebFramework.Content.Services
{
    public enum TreeFilterSearchType
    {
        Status,
        Language,
        Device,
        CustomerSegment
    }
}
