/*
 * Records one page's place in the content tree, its language, persona and device variant, and its
 * publishing and approval state as flat columns.
 */
using System;

using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Content
{
	public class ContentPageState : ModelBase<ContentPageState>
	{
		/// <summary>
		/// Path and Name start as empty strings rather than null; DeviceType has no initializer and
		/// starts null.
		/// </summary>
		private string path = "";
		private string name = "";

		public virtual Guid WebsiteId { get; set; }
		public virtual int ContentKey { get; set; }
		public virtual int? ParentContentKey { get; set; }
		public virtual int? LinkedToContentKey { get; set; }
		public virtual string Path
		{
			get { return path; }
			set { path = value; }
		}
		public virtual string Name
		{
			get { return name; }
			set { name = value; }
		}
		public virtual int SortOrder { get; set; }
		public virtual Guid? LanguageId { get; set; }
		public virtual Guid? PersonaId { get; set; }
		public virtual string DeviceType { get; set; }
		public virtual DateTime? PublishOn { get; set; }
		public virtual DateTime? FuturePublishOn { get; set; }
		public virtual bool IsUnpublished { get; set; }
		public virtual bool IsWaitingForApproval { get; set; }
		public virtual bool IsRetracted { get; set; }
	}
}
