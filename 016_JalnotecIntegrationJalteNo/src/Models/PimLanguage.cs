/*
 * A language referenced from a PIM translation, identified by its code.
 */
namespace Jalnotec.Integration.JalteNo.Models
{
    public class PimLanguage
    {
        public string LanguageCode { get; set; }
    }
}
