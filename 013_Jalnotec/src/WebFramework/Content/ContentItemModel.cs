/*
 * A base model for a content item. It combines typed properties for keys, workflow dates and
 * identity with a case-insensitive dictionary of named field values. GetValue reads a field named
 * after the calling member and falls back to a default. SetValue first runs any cleaner attributes
 * on the matching property, then passes the field model and value to an IContextFieldResolver and
 * stores the model it returns. Cleaners are found by reflection once per concrete type and value
 * type, then cached statically. Per-request values are cached under the item's Id plus a member
 * name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Content;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.WebFramework.Content
{
  public class ContentItemModel : IContentItem
  {
    public ContentItemModel()
    {
      Name = string.Empty;
      VariantName = string.Empty;
      Path = string.Empty;
      Zone = string.Empty;
      TemplateView = string.Empty;
      // Field names compare ignoring case, so a lookup for "Title" finds a field stored as
      // "title".
      CurrentContentItemFields = new Dictionary<string, ContentItemFieldModel>(StringComparer.OrdinalIgnoreCase);
    }

    public virtual Guid Id
    {
      get;
      set;
    }

    public virtual Guid? WebsiteId
    {
      get;
      set;
    }

    public virtual int ContentKey
    {
      get;
      set;
    }

    public virtual int? ParentKey
    {
      get;
      set;
    }

    [LinkedField]
    public virtual int? TemplateContentKey
    {
      get;
      set;
    }

    public virtual int PageContentKey
    {
      get;
      set;
    }

    public virtual int? VariantKey
    {
      get;
      set;
    }

    [LinkedField]
    public virtual bool IsPage
    {
      get;
      set;
    }

    [LinkedField]
    public virtual bool IsTemplate
    {
      get;
      set;
    }

    public virtual bool IsDefaultVariant
    {
      get;
      set;
    }

    public virtual Guid? RuleManagerId
    {
      get;
      set;
    }

    public virtual Guid? ExperimentId
    {
      get;
      set;
    }

    public virtual bool IsDeleted
    {
      get;
      set;
    }

    public virtual int SortOrder
    {
      get;
      set;
    }

    [LinkedField]
    public virtual DateTimeOffset? PublishOn
    {
      get;
      set;
    }

    [LinkedField]
    public virtual DateTimeOffset? ApprovedOn
    {
      get;
      set;
    }

    [LinkedField]
    public virtual DateTimeOffset? SubmittedForApprovalOn
    {
      get;
      set;
    }

    [LinkedField]
    public virtual Guid? CreatedById
    {
      get;
      set;
    }

    [LinkedField]
    public virtual Guid? ApprovedById
    {
      get;
      set;
    }

    [LinkedField]
    public virtual bool IsRetracted
    {
      get;
      set;
    }

    public virtual int? LinkedToContentKey
    {
      get;
      set;
    }

    public virtual bool SyncLinkedToChildren
    {
      get;
      set;
    }

    /// <summary>
    /// This is the runtime type's simple name, so each subclass reports its own name rather than
    /// ContentItemModel.
    /// </summary>
    public virtual string Class => GetType().Name;

    [LinkedField]
    [MaxLength(50, ErrorMessage = "Name is too long, limit is 50 characters")]
    public virtual string Name
    {
      get;
      set;
    }

    [MaxLength(50, ErrorMessage = "Variant Name is too long, limit is 50 characters")]
    public virtual string VariantName
    {
      get;
      set;
    }

    public virtual string Path
    {
      get;
      set;
    }

    public virtual string Zone
    {
      get;
      set;
    }

    [LinkedField]
    public virtual string TemplateView
    {
      get;
      set;
    }

    public virtual bool UseDefaultTemplate
    {
      get;
      set;
    }

    public virtual bool IsRollback
    {
      get;
      set;
    }

    public virtual bool IsMobileAppPage
    {
      get;
      set;
    }

    public virtual Dictionary<string, ContentItemFieldModel> CurrentContentItemFields
    {
      get;
      protected set;
    }

    /// <summary>
    /// Through CallerMemberName, a property getter that calls GetValue&lt;string&gt;() without a
    /// name looks up the field named after that property. A missing field returns defaultValue.
    /// Otherwise the field model produces the value, given defaultValue.
    /// </summary>
    public virtual T GetValue<T>([CallerMemberName] string name = null, T defaultValue = default, FieldType fieldType = FieldType.General)
    {
      if (!CurrentContentItemFields.TryGetValue(name, out var contentItemFieldModel)) return defaultValue;
      return contentItemFieldModel.GetValue(defaultValue);
    }

    /// <summary>
    /// Unlike GetValue, the name must be passed explicitly here. A new field model is created only
    /// when the name is absent, stamped with the item's current ContentKey and the given fieldType.
    /// An existing field keeps its own FieldType.
    /// </summary>
    public virtual void SetValue<T>(string name, T value, FieldType fieldType = FieldType.General)
    {
      value = Cleaners<T>.Clean(GetType(), name, value);
      if (!CurrentContentItemFields.TryGetValue(name, out var contentItemFieldModel))
        contentItemFieldModel = new ContentItemFieldModel
        {
          FieldName = name,
          ContentKey = ContentKey,
          FieldType = fieldType
        };
      // The resolver's returned model replaces the dictionary entry, keyed by the field model's
      // FieldName.
      CurrentContentItemFields[contentItemFieldModel.FieldName] =
        DependencyLocator.Current.GetInstance<IContextFieldResolver>().ResolveAndSetField(contentItemFieldModel, value);
    }

    /// <summary>
    /// Keys have the form Id + "_" + member name. For example, the name "Children" gives
    /// "&lt;Id&gt;_Children", so items that share an Id also share these cached entries.
    /// </summary>
    protected T GetPerRequestValue<T>([CallerMemberName] string name = null) => DependencyLocator.Current.GetInstance<IPerRequestCacheManager>()
      .Get<T>(Id.ToString() + "_" + name);

    protected void SetPerRequestValue<T>(string name, T value) => DependencyLocator.Current
      .GetInstance<IPerRequestCacheManager>().Add(Id.ToString() + "_" + name, value);

    /// <summary>
    /// Returns Name unless it is blank. Otherwise it returns the type's display name from
    /// GetDisplayNameForType.
    /// </summary>
    public virtual string DisplayName()
    {
      if (!Name.IsBlank())
        return Name;
      return GetDisplayNameForType(GetType());
    }

    public static string GetDisplayNameForType(Type type)
    {
      // Only a DisplayName attribute declared directly on the type counts, because inherit is
      // false. When there is none, the type name is split with SplitCamelCase.
      var displayNameAttribute = type.GetCustomAttributes(typeof(DisplayNameAttribute), false).Cast<DisplayNameAttribute>()
          .FirstOrDefault();
      return displayNameAttribute == null ? type.Name.SplitCamelCase() : displayNameAttribute.DisplayName;
    }

    /// <summary>
    /// Being a generic static class, each T gets its own cache. Cleaners typed for string are
    /// therefore found only when SetValue is called with T = string.
    /// </summary>
    private static class Cleaners<T>
    {
      private static readonly ConcurrentDictionary<Type, Dictionary<string, IContentFieldCleanOnSetValue<T>[]>>
        CleanSetValueFieldsByType =
          new ConcurrentDictionary<Type, Dictionary<string, IContentFieldCleanOnSetValue<T>[]>>();

      /// <summary>
      /// On first use for a type, every public property is scanned, and only those with at least
      /// one matching cleaner attribute are kept, keyed by property name. Unlike the field
      /// dictionary, this key is case-sensitive. If the name has no entry, the value comes back
      /// unchanged. Otherwise the cleaners run in the order reflection returned them, each taking
      /// the previous output.
      /// </summary>
      public static T Clean(Type type, string name, T value) => !CleanSetValueFieldsByType
        .GetOrAdd(type,
          _ => type.GetProperties().Select(prop =>
              new
              {
                Prop = prop,
                Cleaners = CustomAttributeExtensions.GetCustomAttributes((MemberInfo) prop).OfType<IContentFieldCleanOnSetValue<T>>()
              })
            .Where(info => info.Cleaners.Any()).ToDictionary(info => info.Prop.Name,
              info => info.Cleaners.ToArray())).TryGetValue(name, out var array)
        ? value
        : array.Aggregate(value, (current, t) => t.CleanSetValue(current));
    }
  }
}
