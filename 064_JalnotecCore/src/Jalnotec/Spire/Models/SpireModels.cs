/*
 * Page and widget content models that are rebuilt or merged from another copy for a set of content
 * contexts. PageModel adds page identity fields, helpers that encode and decode a contextual id
 * made of language, device type and persona, and typed lookups into the field dictionaries it
 * inherits. Its UpdateFrom merges the other page's widgets into its own list: it keeps existing
 * widget objects, drops those the other page lacks, adds new ones according to context, and then
 * restores the other page's widget order. WidgetModel copies its placement fields in the same two
 * operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Spire;

namespace Jalnotec.Spire.Models
{
    public class PageModel : ContentModel, IPublicPageModel
    {
        public IList<WidgetModel> Widgets { get; set; } = new List<WidgetModel>();

        public Guid NodeId { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public Guid? ParentId { get; set; }
        public int SortOrder { get; set; }
        public Guid? WebsiteId { get; set; }
        public string VariantName { get; set; }
        public Guid? LayoutPageId { get; set; }
        public string TemplateHash { get; set; }

        public override string ToString() => $"{NodeId} - {Name}";

        /// <summary>
        /// Example: language L, device type D and persona P give "L|D|P", with each Guid in its
        /// default hyphenated form and D as its enum name.
        /// </summary>
        public static string GetContextualId(Guid languageId, DeviceTypeProvider.DeviceType deviceType, Guid personaId)
            => $"{languageId}|{deviceType}|{personaId}";

        /// <summary>
        /// Reverses GetContextualId; the device type is parsed ignoring case, and a value without
        /// exactly three parts, or with a part that fails to parse, throws ArgumentException.
        /// </summary>
        public static (Guid LanguageId, DeviceTypeProvider.DeviceType DeviceType, Guid PersonaId) SplitContextualId(string value)
        {
            var split = value.Split('|');
            if (split.Length != 3
                || !Guid.TryParse(split[0], out var languageId)
                || !Enum.TryParse(split[1], true, out DeviceTypeProvider.DeviceType deviceType)
                || !Guid.TryParse(split[2], out var personaId))
            {
                throw new ArgumentException(value + " is not a valid contextual id, it should be of the form [LanguageId]|[DeviceType]|[PersonaId]");
            }

            return (languageId, deviceType, personaId);
        }

        /// <summary>
        /// Returns defaultValue only when the name is missing; a stored value of a different type
        /// makes the cast throw.
        /// </summary>
        public T GetGeneralFieldValue<T>(string name, T defaultValue)
        {
            if (!GeneralFields.TryGetValue(name, out var value))
            {
                return defaultValue;
            }

            return (T)value;
        }

        /// <summary>
        /// Prefers the value for languageId; otherwise it returns the first value in the
        /// dictionary's enumeration order. An empty inner dictionary makes First throw.
        /// </summary>
        public string GetTranslatableFieldValue(string name, Guid languageId, string defaultValue)
        {
            if (!TranslatableFields.TryGetValue(name, out var values))
            {
                return defaultValue;
            }

            if (values.TryGetValue(languageId, out var value))
            {
                return value.ToString();
            }

            return values.Values.First().ToString();
        }

        /// <summary>
        /// IsBuilding stays true while base.BuildFrom runs, and UpdateFrom reads it to add new
        /// widgets without context filtering; Widgets are not copied directly in this method.
        /// </summary>
        public override void BuildFrom(ContentModel other, IEnumerable<ContentContextModel> contexts)
        {
            IsBuilding = true;

            var otherPage = Expect<PageModel>(other);
            base.BuildFrom(other, contexts);

            NodeId = otherPage.NodeId;
            Name = otherPage.Name;
            Type = otherPage.Type;
            ParentId = otherPage.ParentId;
            SortOrder = otherPage.SortOrder;
            WebsiteId = otherPage.WebsiteId;
            VariantName = otherPage.VariantName;
            LayoutPageId = otherPage.LayoutPageId;
            TemplateHash = otherPage.TemplateHash;

            IsBuilding = false;
        }

        public override void UpdateFrom(ContentModel other, IEnumerable<ContentContextModel> contexts)
        {
            var otherPage = Expect<PageModel>(other);
            base.UpdateFrom(other, contexts);

            // ToDictionary throws if the other page has two widgets with the same Id; matching
            // widgets are updated in place, so existing widget objects survive the merge.
            var otherWidgetsById = otherPage.Widgets.ToDictionary(w => w.Id);
            foreach (var widget in Widgets)
            {
                if (otherWidgetsById.TryGetValue(widget.Id, out var otherWidget))
                {
                    widget.UpdateFrom(otherWidget, contexts);
                }
            }

            // ToArray takes a snapshot of the widgets to delete, because removing from Widgets
            // while enumerating it would throw.
            foreach(var deleted in Widgets.Where(w => !otherWidgetsById.ContainsKey(w.Id)).ToArray())
            {
                Widgets.Remove(deleted);
            }

            var selfWidgetIds = Widgets.Select(w => w.Id).ToHashSet();
            var remaining = otherPage.Widgets.Where(w => !selfWidgetIds.Contains(w.Id));
            // A general context or a build adds each new widget as it is; otherwise a new widget
            // is kept only if it has a translation in one of the contexts' languages or a
            // contextual value keyed by one of the context strings.
            if(contexts.Any(ContentContextModel.IsGeneral) || IsBuilding)
            {
                foreach(var widget in remaining)
                {
                    Widgets.Add(widget);
                }
            }
            else 
            {
                var contextStrings = contexts.Select(c => c.ToString()).ToHashSet();
                // Contexts without a language become Guid.Empty and are dropped here, so they
                // never match a translation.
                var languages = contexts.Select(context => context.LanguageId.GetValueOrDefault())
                                        .Where(languageId => languageId != default)
                                        .ToHashSet();
                foreach(var newWidget in remaining)
                {
                    var containsLangauge = newWidget.TranslatableFields.Values.SelectMany(v => v.Keys)
                                                                              .Any(languageId => languages.Contains(languageId));
                    if (!containsLangauge)
                    {
                        var containsContext = newWidget.ContextualFields.Values.SelectMany(v => v.Keys)
                                                                                .Any(context => contextStrings.Contains(context));
                        if (!containsContext)
                        {
                            continue;
                        }
                    }
                    Widgets.Add(SplitToNewIfNeeded(newWidget, languages, contextStrings));
                }
            }

            // Example: with the other page ordered C, A, B and this list holding A, B, D under a
            // general context, A and B are updated, D is removed, C is appended, and the sort
            // gives C, A, B.
            var widgetIndexById = otherPage.Widgets
                .Select((widget, i) => new
                {
                    widget.Id,
                    Index = i
                })
                .ToDictionary(w => w.Id, w => w.Index);

            var result = Widgets.ToList();
            result.Sort((a, b) => widgetIndexById[a.Id].CompareTo(widgetIndexById[b.Id]));

            Widgets = result;
        }
    }

    public class WidgetModel : ContentModel
    {
        public Guid ParentId { get; set; }
        public string Type { get; set; }
        public string Zone { get; set; }
        public bool IsLayout { get; set; }

        /// <summary>
        /// Copies parent, type and zone; IsLayout is set neither here nor in UpdateFrom.
        /// </summary>
        public override void BuildFrom(ContentModel other, IEnumerable<ContentContextModel> contexts)
        {
            var otherWidget = Expect<WidgetModel>(other);

            base.BuildFrom(other, contexts);

            ParentId = otherWidget.ParentId;
            Type = otherWidget.Type;
            Zone = otherWidget.Zone;
        }

        /// <summary>
        /// Refreshes only ParentId and Zone, so a widget follows a move to another parent or zone,
        /// while Type keeps the value from BuildFrom.
        /// </summary>
        public override void UpdateFrom(ContentModel other, IEnumerable<ContentContextModel> contexts)
        {
            var otherWidget = Expect<WidgetModel>(other);

            base.UpdateFrom(other, contexts);

            ParentId = otherWidget.ParentId;
            Zone = otherWidget.Zone;
        }

        public override string ToString() => $"{Type} in {Zone} ({ParentId})";
    }
}
