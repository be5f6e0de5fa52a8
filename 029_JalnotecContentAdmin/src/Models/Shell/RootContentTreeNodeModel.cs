/*
 * Adds a child-loading URL and a base CSS class to a tree node.
 */
namespace Jalnotec.ContentAdmin.Models.Shell
{
    public class RootContentTreeNodeModel : ContentTreeNodeModel
    {
        public string LoadChildrenUrl { get; set; }

        public string BaseCssClass { get; set; }
    }
}
