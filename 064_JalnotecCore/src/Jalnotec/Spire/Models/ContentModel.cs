/*
 * Stores content fields in three shapes: plain values by field name, per-language values keyed by
 * language id, and per-context values keyed by a context's ToString text. BuildFrom copies the Id
 * and then calls UpdateFrom. UpdateFrom takes the other model's general fields as they are and
 * merges in only the contextual and language values that belong to the given contexts. IsBuilding
 * switches the language merge to whole-field replacement. SplitToNewIfNeeded returns the model
 * itself when all its keys are known, and otherwise returns a filtered new model.
 */
namespace Jalnotec.Spire.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class ContentModel : IContentModel
    {
        public Guid Id { get; set; }

        public IDictionary<string, object> GeneralFields { get; set; } = new Dictionary<string, object>();

        public IDictionary<string, IDictionary<Guid, object>> TranslatableFields { get; set; } =
            new Dictionary<string, IDictionary<Guid, object>>();

        public IDictionary<string, IDictionary<string, object>> ContextualFields { get; set; } =
            new Dictionary<string, IDictionary<string, object>>();

        protected internal bool IsBuilding { get; set; }

        protected static T Expect<T>(ContentModel other)
            where T : class, IContentModel
        {
            // A null argument also fails the cast and throws, so callers get an ArgumentException
            // rather than a null.
            return other as T ?? throw new ArgumentException($"Source model must be an instance of {typeof(T).Name}.", nameof(other));
        }

        private protected static T SplitToNewIfNeeded<T>(T self, HashSet<Guid> langauges, HashSet<string> contextStrings)
            where T : class, IContentModel, new()
        {
            // So basically, we have to check everything in the page to make sure its there
            // If its not there, we split it out to a new page.

            T CreateSplitModel()
            {
                var n = new T();
                // Hands over the existing general dictionary without filtering, so the split model
                // and self refer to the same instance.
                n.GeneralFields = self.GeneralFields;
                // Keeps every field name even when filtering empties its inner dictionary. With
                // languages {A} and a field holding A:x and B:y, the field keeps only A:x.
                n.TranslatableFields = self.TranslatableFields.ToDictionary(
                    translatable => translatable.Key,
                    translatable => (IDictionary<Guid, object>)translatable.Value.Where(kv => langauges.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value));

                n.ContextualFields = self.ContextualFields.ToDictionary(
                    contextual => contextual.Key,
                    contextual => (IDictionary<string, object>)contextual.Value.Where(kv => contextStrings.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value));

                return n;
            }

            // First we see if there is any language fields that we don't
            // know about in the set
            foreach (var translatable in self.TranslatableFields.SelectMany(tf => tf.Value.Keys))
            {
                // Returns on the first language key missing from the set. One unknown key is
                // enough to build a split copy.
                if (!langauges.Contains(translatable))
                {
                    return CreateSplitModel();
                }
            }

            // Then we do the same thing with the context fields
            foreach (var context in self.ContextualFields.SelectMany(c => c.Value.Keys))
            {
                if (!contextStrings.Contains(context))
                {
                    return CreateSplitModel();
                }
            }

            // Otherwise we just return the self
            return self;
        }

        public virtual void BuildFrom(ContentModel other, IEnumerable<ContentContextModel> contexts)
        {
            // Id is set before merging so that UpdateFrom works on a model already carrying the
            // source identity.
            Id = other.Id;
            UpdateFrom(other, contexts);
        }

        public virtual void UpdateFrom(ContentModel other, IEnumerable<ContentContextModel> contexts)
        {
            // No need to merge, just overwrite
            GeneralFields = other.GeneralFields;

            // These strings match contextual keys built by ContentContextModel.ToString.
            var contextStrings = contexts.Select(context => context.ToString()).ToHashSet();
            // This sequence is lazy and runs in the loop below. Fields left with no matching
            // context values are dropped rather than added empty.
            var contextualFields = other.ContextualFields.Select(
                    cf => new KeyValuePair<string, IDictionary<string, object>>(
                        cf.Key,
                        cf.Value
                            .Where(cfv => contextStrings.Contains(cfv.Key))
                            .ToDictionary(cfv => cfv.Key, cfv => cfv.Value)))
                .Where(c => c.Value.Count != 0);

            foreach (var contextField in contextualFields)
            {
                if (!ContextualFields.TryGetValue(contextField.Key, out var targetField))
                {
                    // Adds the freshly filtered dictionary. Existing fields are merged key by key
                    // instead, so values for contexts outside this call are kept.
                    ContextualFields.Add(contextField.Key, contextField.Value);
                    continue;
                }

                foreach (var targetFieldValue in contextField.Value)
                {
                    targetField[targetFieldValue.Key] = targetFieldValue.Value;
                }
            }

            // Contexts without a language map to Guid.Empty and are removed, so only contexts with
            // a language add to the set.
            var languages = contexts.Select(context => context.LanguageId ?? default)
                .Where(languageId => languageId != default)
                .ToHashSet();

            if (IsBuilding)
            {
                foreach (var translatableField in other.TranslatableFields)
                {
                    // In building mode each field's whole language dictionary is taken from the
                    // source by reference, whatever languages were asked for. Fields that are
                    // absent from the source keep their current values.
                    TranslatableFields[translatableField.Key] = translatableField.Value;
                }

                return;
            }

            foreach (var translatableField in other.TranslatableFields)
            {
                var filtered =
                    translatableField.Value.Where(kv => languages.Contains(kv.Key));
                // A target dictionary is created only when at least one value passes the filter.
                // With no languages in the set, nothing is copied.
                foreach (var translatableFieldValue in filtered)
                {
                    if (!TranslatableFields.TryGetValue(translatableField.Key, out var targetField))
                    {
                        targetField = TranslatableFields[translatableField.Key] = new Dictionary<Guid, object>();
                    }

                    targetField[translatableFieldValue.Key] = translatableFieldValue.Value;
                }
            }
        }
    }
}
