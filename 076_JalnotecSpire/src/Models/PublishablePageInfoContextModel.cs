/*
 * A plain property bag for one content context, given by optional language and persona ids and a
 * device type. It also holds that context's modification, publish, rollback and approval state.
 */
using System;

namespace Jalnotec.Spire.Models
{
	public class PublishablePageInfoContextModel
	{
		public Guid? LanguageId { get; set; }
		public Guid? PersonaId { get; set; }

		public string DeviceType { get; set; }

		public string ModifiedBy { get; set; }
		public DateTimeOffset ModifiedOn { get; set; }
		public DateTimeOffset? PublishOn { get; set; }
		public DateTimeOffset? FuturePublishOn { get; set; }
		public DateTimeOffset? RollbackOn { get; set; }
		public bool IsWaitingForApproval { get; set; }
	}
}
