/*
 * Fluent builder for a phrase suggester, where each With method sets one property and returns the
 * same descriptor. Size, Confidence and MaxErrors are nullable, so a value that is never set stays
 * null and can be told apart from zero.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Search.Shared.Model.Suggesters
{
    public class PhraseSuggesterDescriptor : ISearchPhraseSuggesterDescriptor
    {
        public string Field { get; set; }

        public int? Size { get; set; }

        public string Text { get; set; }

        public double? Confidence { get; set; }

        public double? MaxErrors { get; set; }

        public ISearchPhraseSuggestHighlight Highlight { get; set; }

        public IEnumerable<ISearchDirectGenerator> DirectGenerator { get; set; }

        public ISearchPhraseSuggesterDescriptor WithConfidence(double confidence)
        {
            this.Confidence = confidence;
            return this;
        }

        public ISearchPhraseSuggesterDescriptor WithDirectGenerator(params System.Func<ISearchDirectGeneratorDescriptor, ISearchDirectGenerator>[] generators)
        {
            // Select is deferred: the generator functions run again each time DirectGenerator is
            // enumerated, each time on a new DirectGeneratorDescriptor, so two functions yield two
            // generators per pass. Calling with no arguments gives an empty sequence.
            this.DirectGenerator = generators.Select(a => a.Invoke(new DirectGeneratorDescriptor()));
            return this;
        }

        public ISearchPhraseSuggesterDescriptor WithField(string field)
        {
            this.Field = field;
            return this;
        }

        public ISearchPhraseSuggesterDescriptor WithHighlight(System.Func<ISearchPhraseSuggestHighlightDescriptor, ISearchPhraseSuggestHighlight> selector)
        {
            this.Highlight = selector.Invoke(new PhraseSuggestHighlightDescriptor());
            return this;
        }

        public ISearchPhraseSuggesterDescriptor WithMaxErrors(double maxErrors)
        {
            this.MaxErrors = maxErrors;
            return this;
        }

        public ISearchPhraseSuggesterDescriptor WithSize(int size)
        {
            this.Size = size;
            return this;
        }

        public ISearchPhraseSuggesterDescriptor WithText(string text)
        {
            this.Text = text;
            return this;
        }
    }
}
