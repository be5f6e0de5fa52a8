/*
 * Marks a property as an analyzed text field; its analyzer names and HTML-stripping flag are
 * copied onto the field model.
 */
namespace Jalnotec.Search.Shared.Field.Attributes
{
    using System;

    [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
    public class TextAttribute : SearchFieldAttribute
    {
        public string Analyzer { get; set; }
        public string SearchAnalyzer { get; set; }
        public bool StripHtml { get; set; }
    }
}
