/*
 * Describes one index field: its name, search-engine field type, value type and the flags that
 * steer indexing, querying and output.
 */
namespace Jalnotec.Search.Shared.Field
{
    using System;

    public class FieldModel
    {
        public long FieldId { get; set; }

        public string Name { get; set; } = string.Empty;

        public string Label { get; set; }

        /// <summary>
        /// Defaults to a text field of String type; IndexableFieldHelper overwrites both for each
        /// attribute kind.
        /// </summary>
        public string FieldType { get; set; } = "text";

        public bool IsPrimaryKey { get; set; }

        public bool IsShingle { get; set; }
        
        public bool IsBestFragment { get; set; }

        public bool IsDictionary { get; set; }

        public bool IsSort { get; set; }

        public bool IsPrefix { get; set; }

        public string Type { get; set; } = nameof(String);

        public bool IsHidden { get; set; }

        public bool IsCompare { get; set; }

        public int Boost { get; set; } = 1;
        /// <summary>
        /// Boost defaults to 1, and Iterations stays null unless set, as the helper does for date,
        /// text and keyword fields.
        /// </summary>
        public int[] Iterations { get; set; }
        public bool SkipCustom { get; set; }
        /// <summary>
        /// These four flags default to true, so a field opts out rather than in; number and boolean
        /// fields clear IsQuery.
        /// </summary>
        public bool IsOutput { get; set; } = true;
        public bool IsKeywordText { get; set; } = true;
        public bool IsQuery { get; set; } = true;

        public bool IsQueryText { get; set; } = true;
        public bool StripHtml { get; set; }

        public bool IgnoreMalformed { get; set; }
        public string Analyzer { get; set; }
        public string SearchAnalyzer { get; set; }

        public string PartialQuery { get; set; }
    }
}
