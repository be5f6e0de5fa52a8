/*
 * A view model for editing one content field. It pairs a content item with one of its field
 * models, the field's ContentFieldAttribute subtype, its field dependencies and its page-type
 * dependency text. The constructor finds the item's public property whose name matches the field
 * name, ignoring case, and throws InvalidOperationException if none matches. GetValue reads the
 * live property value through reflection, not the value held in the field model.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.WebFramework.ContentAdmin.Models.ContentItems
{
  public class EditContentFieldModel<T> where T : ContentFieldAttribute
  {
    public string Template { get; set; }

    public T ContentFieldAttribute { get; }

    public IList<ContentFieldDependencyAttribute> ContentFieldDependencyAttributes { get; set; }

    public string ContentPageTypeDependencyText { get; set; }

    public string DisplayName { get; }

    /// <summary>
    /// This reads through the settable ContentItemFieldModel. Replacing that model changes
    /// FieldName but not the PropertyInfo found at construction.
    /// </summary>
    public string FieldName => ContentItemFieldModel.FieldName;

    public ContentItemFieldModel ContentItemFieldModel { get; set; }

    public ContentItemModel ContentItemModel { get; }

    private PropertyInfo PropertyInfo { get; }

    public EditContentFieldModel(
      string template,
      ContentItemModel contentItemModel,
      ContentItemFieldModel contentItemFieldModel,
      T contentFieldAttribute,
      IList<ContentFieldDependencyAttribute> contentFieldDependencyAttributes,
      string contentPageTypeDependencyText)
    {
      Template = template;
      ContentItemModel = contentItemModel;
      ContentItemFieldModel = contentItemFieldModel;
      ContentFieldAttribute = contentFieldAttribute;
      ContentFieldDependencyAttributes = contentFieldDependencyAttributes;
      // Null dependency text becomes an empty string, so views can use it without a null check.
      ContentPageTypeDependencyText = contentPageTypeDependencyText ?? string.Empty;
      foreach (var propertyInfo in ContentItemModel.GetType().GetProperties())
      {
        if (propertyInfo.Name.EqualsIgnoreCase(ContentItemFieldModel.FieldName))
        {
          PropertyInfo = propertyInfo;
          break;
        }
      }
      if (PropertyInfo == (PropertyInfo) null)
        throw new System.InvalidOperationException("There was no property found on the ContentItemModel " +
                                                   ContentItemModel.GetType()?.ToString() + " " +
                                                   ContentItemModel.ContentKey + " with a fieldName of " +
                                                   ContentItemFieldModel.FieldName);
      // The attribute's DisplayName is used unless it is blank; otherwise the property name is
      // split with SplitCamelCase.
      DisplayName = ContentFieldAttribute.DisplayName.IsBlank() ? PropertyInfo.Name.SplitCamelCase() : ContentFieldAttribute.DisplayName;
    }

    public object GetValue() => PropertyInfo.GetValue(ContentItemModel);

    /// <summary>
    /// A direct cast: it throws if the boxed value is not of type TV, and casting null to a
    /// non-nullable value type also throws.
    /// </summary>
    public TV GetValue<TV>() => (TV) GetValue();
  }
}
