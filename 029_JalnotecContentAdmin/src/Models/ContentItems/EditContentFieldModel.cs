/*
 * Wraps one field of a content item for editing. The constructor finds the item's public property
 * whose name matches the field name, ignoring case, and throws if none matches. The display name
 * comes from the attribute, or from the property name when the attribute's is blank. Values are
 * then read from that property whenever asked.
 */
using System;
using System.Reflection;

using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    /// <summary>
    /// T is the field's attribute type, so callers get its specific settings typed.
    /// </summary>
    public class EditContentFieldModel<T> where T : ContentFieldAttribute 
    {
        public T ContentFieldAttribute { get; private set; }
        public string DisplayName { get; private set; }
        public string FieldName
        {
            get { return ContentItemFieldModel.FieldName; }
        }
        public ContentItemFieldModel ContentItemFieldModel { get; set; }

        private ContentItemModel ContentItemModel { get; set; }
        private PropertyInfo PropertyInfo { get; set; }

        public EditContentFieldModel(ContentItemModel contentItemModel, ContentItemFieldModel contentItemFieldModel, T contentFieldAttribute)
        {
            ContentItemModel = contentItemModel;
            ContentItemFieldModel = contentItemFieldModel;
            ContentFieldAttribute = contentFieldAttribute;

            // The first match wins, e.g. field name "title" binds property "Title".
            foreach (var p in ContentItemModel.GetType().GetProperties())
            {
                if (p.Name.EqualsIgnoreCase(ContentItemFieldModel.FieldName))
                {
                    PropertyInfo = p;
                    break;
                }
            }

            if (PropertyInfo == null)
            {
                throw new InvalidOperationException("There was no property found on the ContentItemModel " + ContentItemModel.GetType() + " " + ContentItemModel.ContentKey + " with a fieldName of " + ContentItemFieldModel.FieldName);
            }

            // A blank attribute name falls back to the property name run through SplitCamelCase.
            DisplayName = ContentFieldAttribute.DisplayName.IsBlank() ? PropertyInfo.Name.SplitCamelCase() : ContentFieldAttribute.DisplayName;
        }

        public object GetValue()
        {
            // Reads the current value on each call, so later changes to the item show through.
            return PropertyInfo.GetValue(ContentItemModel);
        }
        public TV GetValue<TV>()
        {
            // A plain cast: a value of another type throws InvalidCastException, and null with a
            // value-type TV throws NullReferenceException.
            return (TV) GetValue();
        }
    }
}
