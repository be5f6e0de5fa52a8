/*
 * Converts a content item's classic field rows into a content model's general, contextual and
 * translatable field dictionaries. PopulateContentModelFields keeps the newest row for each field,
 * language, device and persona combination and passes each row to PopulateContentModelField. That
 * method uses the overridable name, value and contextual hooks to decide where the row is stored.
 * Subclasses change the result by overriding those hooks or the population itself.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Data.Entities;
    using Jalnotec.Spire.Models;

    public abstract class AbstractContentModelConverter
    {
        protected virtual void PopulateContentModelFields(ContentModelConvertParameter parameter, Node spireNode, Page spirePage, ContentModel contentModel)
        {
            var itemFields = GetContentItemFieldsForContentItem(parameter);
            foreach (var contentItemField in itemFields)
            {
                PopulateContentModelField(parameter, spireNode, spirePage, contentModel, contentItemField);
            }
        }

        /// <summary>
        /// Drops rows whose ContentKey differs from the item's, then keeps the latest PublishOn per
        /// group. For example, two "Title" rows for the same language, device and persona keep only
        /// the later one. On a PublishOn tie, the stable sort makes First return the earlier-listed
        /// row.
        /// </summary>
        protected virtual IList<ContentItemField> GetContentItemFieldsForContentItem(ContentModelConvertParameter parameter) =>
            parameter.AllContentItemFields
                .Where(o => o.ContentKey == parameter.ContentItem.ContentKey)
                .GroupBy(o => new { o.FieldName, o.LanguageId, o.DeviceType, o.PersonaId })
                .Select(o => o.OrderByDescending(p => p.PublishOn).First())
                .ToList();

        protected virtual void PopulateContentModelField(ContentModelConvertParameter parameter, Node spireNode, Page spirePage, ContentModel contentModel, ContentItemField itemField)
        {
            var fieldName = GetContentModelFieldName(itemField, parameter.ContentItem);
            // A blank mapped name skips the row entirely, so the model gets no entry for it.
            if (fieldName.IsBlank())
            {
                return;
            }

            var fieldValue = GetContentModelFieldValue(itemField, parameter.ContentItem);
            // General fields are keyed by name alone, so of several general rows that map to one
            // name (e.g. differing only by language) the last one reached is kept.
            if (itemField.FieldType == "General")
            {
                contentModel.GeneralFields[fieldName] = fieldValue;
            }
            else if (IsContextualField(itemField, parameter.ContentItem))
            {
                if (!contentModel.ContextualFields.TryGetValue(fieldName, out var context))
                {
                    // The new inner dictionary is created on first sight of the name and then read
                    // back, so later rows for that name add to the same dictionary.
                    contentModel.ContextualFields.Add(fieldName, new Dictionary<string, object>());
                    context = contentModel.ContextualFields[fieldName];
                }

                // The key joins language, device and persona with "|". A null part leaves an empty
                // slot, as in "{language}||".
                context.Add($"{itemField.LanguageId}|{itemField.DeviceType}|{itemField.PersonaId}", fieldValue);
            }
            else
            {
                if (!contentModel.TranslatableFields.TryGetValue(fieldName, out var translations))
                {
                    contentModel.TranslatableFields.Add(fieldName, new Dictionary<System.Guid, object>());
                    translations = contentModel.TranslatableFields[fieldName];
                }

                // Translatable rows must carry a language, because .Value throws on a null
                // LanguageId. The first row stored for a language wins, unlike general fields,
                // where the last row wins.
                if (!translations.ContainsKey(itemField.LanguageId.Value))
                {
                    translations.Add(itemField.LanguageId.Value, fieldValue);
                }
            }
        }

        protected virtual string GetContentModelFieldName(ContentItemField itemField, ContentItem item)
        {
            // Mapped names are used exactly as given. Unmapped names are camel-cased.
            var mapping = GetContentModelFieldNameMapping();

            if (mapping.ContainsKey(itemField.FieldName))
            {
                return mapping[itemField.FieldName];
            }

            return itemField.FieldName.ToCamelCase();
        }

        /// <summary>
        /// Returns the first non-null value, checked in the order string, int, decimal, bool, date.
        /// A row with only IntValue 5 yields a boxed 5. A row with every value null yields null.
        /// </summary>
        protected virtual object GetContentModelFieldValue(ContentItemField itemField, ContentItem item) =>
            (object)itemField.StringValue
                ?? itemField.IntValue
                ?? itemField.DecimalValue
                ?? itemField.BooleanValue
                ?? itemField.DateTimeValue;

        /// <summary>
        /// By default nothing is contextual, so non-general rows become translatable.
        /// </summary>
        protected virtual bool IsContextualField(ContentItemField itemField, ContentItem item) => false;

        protected virtual IDictionary<string, string> GetContentModelFieldNameMapping() =>
            new Dictionary<string, string>();
    }
}
