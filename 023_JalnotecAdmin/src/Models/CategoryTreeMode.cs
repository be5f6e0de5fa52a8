/*
 * Modes a category tree can run in, from default display to single select and several assignment
 * modes.
 */
namespace Jalnotec.Admin.Models
{
    public enum CategoryTreeMode
    {
        Default,

        SingleSelect,

        AssignedCategories,

        AssignCategories,

        WebsiteCategories,

        MultiAssignCategories
    }
}
