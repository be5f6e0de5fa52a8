 /*
  * Holds a content context of language, device type and persona, with value equality, a
  * pipe-separated text form, and parsing of a contextual id through PageModel.SplitContextualId.
  * The hash ignores DeviceType casing.
  */
 using System;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;

namespace Jalnotec.Spire.Models
{
    public class ContentContextModel : IEquatable<ContentContextModel>
    {
        public string DeviceType { get; set; } = string.Empty;

        public Guid? LanguageId { get; set; }

        public Guid? PersonaId { get; set; }

        public bool Equals(ContentContextModel other)
        {
            if (other == null)
            {
                return false;
            }

            return this.LanguageId == other.LanguageId && this.DeviceType.EqualsIgnoreCase(other.DeviceType) && this.PersonaId.Equals(other.PersonaId);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ContentContextModel);
        }

        public override int GetHashCode()
        {
            // Combines the three parts with the 397 multiplier; a null LanguageId or PersonaId
            // hashes to 0, and so does a null DeviceType.
            return (((this.LanguageId.GetHashCode() * 397) ^ (this.DeviceType != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(this.DeviceType) : 0)) * 397) ^ this.PersonaId.GetHashCode();
        }

        public override string ToString()
        {
            // Null Guids print as empty text, so a context with only a device type gives
            // "|Mobile|".
            return $"{LanguageId}|{DeviceType}|{PersonaId}";
        }

        public static ContentContextModel FromString(string value)
        {
            var (languageId, deviceType, personaId) = PageModel.SplitContextualId(value);
            return new ContentContextModel
            {
                LanguageId = languageId,
                PersonaId = personaId,
                DeviceType = deviceType.ToString()
            };
        }

        internal static bool IsGeneral(ContentContextModel context)
        {
            // Only a context with no language, no persona and an empty DeviceType counts as
            // general; a null DeviceType does not.
            return context != null && !context.LanguageId.HasValue && context.DeviceType == string.Empty && !context.PersonaId.HasValue;
        }
    }
}
