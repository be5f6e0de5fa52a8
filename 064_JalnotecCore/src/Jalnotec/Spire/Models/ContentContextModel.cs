/*
 * Identifies a content context by an optional language id, a device type string and an optional
 * persona id. Equality and hashing ignore the letter case of the device type, so the type can
 * serve as a dictionary or set key. ToString joins the three parts with pipes, and ContentModel
 * uses those strings as keys for contextual field values. FromString rebuilds a context from such
 * a string through PageModel.SplitContextualId.
 */
namespace Jalnotec.Spire.Models
{
    using System;
    using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;

    public class ContentContextModel : IEquatable<ContentContextModel>
    {
        public Guid? LanguageId { get; set; }

        /// <summary>
        /// Starts empty rather than null. IsGeneral compares it to an empty string with ==, so a
        /// null value does not count as general.
        /// </summary>
        public string DeviceType { get; set; } = string.Empty;

        public Guid? PersonaId { get; set; }

        public bool Equals(ContentContextModel other)
        {
            return other != null
                   && LanguageId == other.LanguageId
                   && DeviceType.EqualsIgnoreCase(other.DeviceType)
                   && PersonaId.Equals(other.PersonaId);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ContentContextModel);
        }

        /// <summary>
        /// Hashes DeviceType with StringComparer.OrdinalIgnoreCase. This must stay in step with the
        /// case-insensitive comparison in Equals, or equal contexts would fall into different hash
        /// buckets.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = LanguageId.GetHashCode();

                hashCode = (hashCode * 397) ^ (DeviceType != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(DeviceType) : 0);
                hashCode = (hashCode * 397) ^ PersonaId.GetHashCode();

                return hashCode;
            }
        }

        public override string ToString()
        {
            // A null Guid? interpolates as empty text. A context with no language and no persona
            // and the device "Mobile" becomes "|Mobile|".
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

        /// <summary>
        /// True only for a non-null context with no language, no persona and an exactly empty
        /// device type. A null context returns false.
        /// </summary>
        internal static bool IsGeneral(ContentContextModel context)
        {
            return context != null
                   && !context.LanguageId.HasValue
                   && context.DeviceType == string.Empty
                   && !context.PersonaId.HasValue;
        }
    }
}
