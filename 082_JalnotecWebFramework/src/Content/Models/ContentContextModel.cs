/*
 * Holds the context that content varies by: language, device type and persona, plus descriptive
 * and audit fields. Equality and hashing use only the language id, the persona id and the device
 * type, and the device type is compared without case. Two contexts that differ only in
 * description, persona name or modified data are therefore equal.
 */
using System;

namespace Jalnotec.WebFramework.Content.Models
{
    public class ContentContextModel : IEquatable<ContentContextModel>
    {
        private string deviceType;

        public ContentContextModel()
        { }

        /// <summary>
        /// Copies every property, including the audit fields that equality ignores.
        /// </summary>
        public ContentContextModel(ContentContextModel copyFrom)
        {
            if (copyFrom == null)
            {
                throw new ArgumentNullException("copyFrom");
            }

            LanguageId = copyFrom.LanguageId;
            DeviceType = copyFrom.DeviceType;
            LanguageDescription = copyFrom.LanguageDescription;

            PersonaName = copyFrom.PersonaName;
            PersonaId = copyFrom.PersonaId;

            ModifiedOn = copyFrom.ModifiedOn;
            ModifiedBy = copyFrom.ModifiedBy;
        }

        public bool Equals(ContentContextModel other)
        {
            return other != null && LanguageId == other.LanguageId && DeviceType.EqualsIgnoreCase(other.DeviceType) && PersonaId.Equals(other.PersonaId);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ContentContextModel);
        }

        public override int GetHashCode()
        {
            // The device type is hashed with the same case-insensitive comparer that Equals uses,
            // so "Mobile" and "mobile" give the same hash.
            return (LanguageId.GetHashCode() * 397 ^ (DeviceType != null ? StringComparer.OrdinalIgnoreCase.GetHashCode(DeviceType) : 0)) * 397 ^ PersonaId.GetHashCode();
        }

        public Guid LanguageId { get; set; }

        public string DeviceType
        {
            // A null device type reads back as an empty string, and that string is stored. This is
            // why Equals can call EqualsIgnoreCase on it without a null check.
            get { return deviceType ?? (deviceType = string.Empty); }
            set { deviceType = value; }
        }

        public string LanguageDescription { get; set; }

        public string PersonaName { get; set; }

        public Guid PersonaId { get; set; }

        public DateTimeOffset ModifiedOn { get; set; }

        public string ModifiedBy { get; set; }

        public override string ToString()
        {
            return $"Persona {PersonaId} / Language {LanguageId} / Device {DeviceType}";
        }
    }
}
