/*
 * Carries one admin action for display and execution: its name, label, tooltip, show expression,
 * view and permission types, directive, and the action object itself.
 */
namespace Jalnotec.Admin.AdminActions
{
    using Jalnotec.Data.Entities;

    public class AdminActionDto
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public string ToolTip { get; set; }

        public string ShowExpression { get; set; }

        public AdminActionViewType ViewType { get; set; }

        public AdminActionPermissionType PermissionType { get; set; }

        public string AngularDirective { get; set; }

        public IAdminAction AdminAction { get; set; }
    }
}
