/*
 * A plain set of boolean flags, one per editing, publishing and administration action. Nothing
 * derives one flag from another. Every flag is false until a caller sets it.
 */
namespace Jalnotec.Spire.Models
{
	public class PermissionsModel
	{
		public bool CanAddWidget { get; set; }
		public bool CanDeleteWidget { get; set; }
		public bool CanMoveWidgets { get; set; }
		public bool CanEditWidget { get; set; }
		public bool CanCreatePage { get; set; }
		public bool CanDeletePage { get; set; }
		public bool CanCreateVariant { get; set; }
		public bool CanCopyPage { get; set; }
		public bool CanMovePages { get; set; }

		/// <summary>
		/// The system-widget flags are kept apart from the widget flags above, so each pair can be
		/// granted separately. For example, CanEditWidget can be true while CanEditSystemWidget
		/// stays false.
		/// </summary>
		public bool CanAddSystemWidget { get; set; }
		public bool CanDeleteSystemWidget { get; set; }
		public bool CanMoveSystemWidgets { get; set; }
		public bool CanEditSystemWidget { get; set; }
		public bool CanEditSystemWidgetSettings { get; set; }

		/// <summary>
		/// Content lifecycle and site-wide flags. CanPublishContent and CanApproveContent are
		/// independent, so one may be true without the other.
		/// </summary>
		public bool CanCreateExperiments { get; set; }
		public bool CanApproveContent { get; set; }
		public bool CanPublishContent { get; set; }
		public bool CanRollbackContent { get; set; }
        public bool CanEditGlobalStyleGuide { get; set; }
		public bool CanUseSearchDataMode { get; set; }
        public bool CanUseAdvancedFeatures { get; set; }
		public bool CanRestoreContent { get; set; }
	}
}
