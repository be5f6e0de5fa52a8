/*
 * One translated value of a named field, tied to its parent record by table name and id.
 */
using System;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimTranslationProperty
    {
        public string ParentTable { get; set; }

        public Guid ParentId { get; set; }

        public string Name { get; set; }

        public string TranslatedValue { get; set; }

        public PimLanguage Language { get; set; }
    }
}
