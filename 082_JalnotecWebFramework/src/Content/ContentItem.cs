/*
 * Holds a content-tree node (page, template or widget) with its keys, placement, publishing and
 * approval data, and a bag of named field values. GetValue and SetValue read and write
 * ContentItemField entries keyed by field name. SetValue creates or reuses an entry and stores
 * whatever the context field resolver from the service locator returns for it. GetViewPath
 * combines IsPage, Class and TemplateView into a Razor view path. The per-request helpers store
 * values in the per-request cache under keys scoped to this item's Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Jalnotec.Data.Entities;
using JalnoTec.Model.Attributes;
using JalnoTec.Model.Attributes.Aliases;
using JalnoTec.Model.Managers;
using JalnoTec.Model.Managers.ModuleManager;

using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

using Microsoft.Practices.ServiceLocation;

using StringExtensions = System.StringExtensions;

namespace Jalnotec.WebFramework.Content
{
	public class ContentItem : ModelBase<ContentItem>
	{
		/// <summary>
		/// Uses a case-insensitive comparer, so "Title" and "title" address the same field entry.
		/// </summary>
		private Dictionary<string, ContentItemField> _currentContentItemFields = new Dictionary<string, ContentItemField>(StringComparer.OrdinalIgnoreCase);
		private string _name = "";
		private string _path = "";
		private string _zone = "";
		private string _class = "";
		private string _templateView = "";

		[DataMember]
		public virtual Guid? WebSiteId { get; set; }

		[DataMember]
		public virtual int ContentKey { get; set; }

		public virtual int? ParentContentKey { get; set; }

		[LinkedField]
		public virtual int? TemplateContentKey { get; set; }
		public virtual int PageContentKey { get; set; }

		public virtual int Depth { get; set; }

		[LinkedField]
		public virtual bool IsPage { get; set; }

		[LinkedField]
		public virtual bool IsTemplate { get; set; }

		public virtual int SortOrder { get; set; }

		[LinkedField]
		[DataMember]
		public virtual DateTime? PublishOn { get; set; }

		[LinkedField]
		public virtual DateTime? ApprovedOn { get; set; }

		[LinkedField]
		public virtual DateTime? SubmittedForApprovalOn { get; set; }

		[LinkedField]
		public virtual UserProfile CreatedByUser { get; set; }

		[LinkedField]
		public virtual UserProfile ApprovedByUser { get; set; }

		[LinkedField]
		public virtual bool IsRetracted { get; set; }

		public virtual int? LinkedToContentKey { get; set; }

		public virtual bool SyncLinkedToChildren { get; set; }

		[LinkedField]
		[MaxLength(50, ErrorMessage = "Name is too long, limit is 50 characters")]
		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public virtual string Path
		{
			get { return _path; }
			set { _path = value; }
		}

		public virtual string Zone
		{
			get { return _zone; }
			set { _zone = value; }
		}

		public virtual string Class
		{
			get
			{
				// Class has no setter, so a blank value always falls back to the runtime type name
				// and caches it, giving a subclass its own name rather than ContentItem.
				if (!StringExtensions.IsBlank(_class)) return _class;
				return _class = GetType().Name;
			}
		}

		[LinkedField]
		public virtual string TemplateView
		{
			get { return _templateView; }
			set { _templateView = value; }
		}

		public virtual Dictionary<string, ContentItemField> CurrentContentItemFields
		{
			get { return _currentContentItemFields; }
			protected set { _currentContentItemFields = value; }
		}

		public virtual T GetValue<T>(string name, T defaultValue, FieldType fieldType)
		{
			// A missing field returns defaultValue. A present field defers to
			// ContentItemField.GetValue, which also returns defaultValue when no slot is filled.
			if (!CurrentContentItemFields.ContainsKey(name)) return defaultValue;
			return CurrentContentItemFields[name].GetValue(defaultValue);
		}

		public virtual void SetValue<T>(string name, T value, FieldType fieldType)
		{
			ContentItemField contentItemField = null;
			// An existing entry is reused, so fieldType only applies when a new field is created;
			// new fields carry this item's ContentKey.
			if (CurrentContentItemFields.ContainsKey(name)) {
				contentItemField = CurrentContentItemFields[name];
			}
			else {
				contentItemField = new ContentItemField {
					FieldName = name,
					ContentKey = ContentKey,
					FieldType = fieldType
				};
			}
			var contextFieldResolver = ServiceLocator.Current.GetInstance<IContextFieldResolver>();
			// The resolver's return value replaces the dictionary entry under the field's name.
			CurrentContentItemFields[contentItemField.FieldName] = (contextFieldResolver.ResolveAndSetField(contentItemField, value));
		}

		public virtual string DisplayName()
		{
			// A blank Name falls back to the runtime type name, the same fallback Class uses.
			return StringExtensions.IsBlank(Name) ? GetType().Name : Name;
		}

		public virtual string GetViewPath()
		{
			// IsPage true, Class "HomePage" and TemplateView "Standard" give
			// "~/Views/Pages/HomePage/Standard.cshtml"; non-pages go under Widgets.
			return $"~/Views/{(IsPage ? "Pages/" : "Widgets/")}{Class}/{TemplateView}.cshtml";
		}

		protected T GetPerRequestValue<T>(string name)
		{
			// The key prefixes the name with Id, so two items using the same name keep separate
			// per-request values.
			return ServiceLocator.Current.GetInstance<IPerRequestCacheManager>().Get<T>(Id + "_" + name);
		}

		protected void SetPerRequestValue<T>(string name, T value)
		{
			ServiceLocator.Current.GetInstance<IPerRequestCacheManager>().Add(Id + "_" + name, value);
		}
	}
}
