/*
 * Request body for syncing languages, where each entry gives a language code and whether it is the
 * default.
 */
using System.Collections.Generic;

namespace Jalnotec.Integration.JalteNo.Models
{
    public class SyncLanguagesRequest
    {
        public List<Language> Languages { get; set; } = new List<Language>();

        public class Language
        {
            public string LanguageCode { get; set; }

            public bool IsDefault { get; set; }
        }
    }
}
