/*
 * Validation settings for a named property: decimal places and precision, minimum and maximum held
 * as strings, and an error message.
 */
namespace Jalnotec.Core.ApplicationDictionary
{
    using System.ComponentModel.DataAnnotations;

    public class PropertyValidationDto
    {
        public PropertyValidationDto()
        {
        }

        [Key]
        public string Name { get; set; } = string.Empty;

        public int? DecimalPlaces { get; set; }

        public int? Precision { get; set; }

        public string Min { get; set; }

        public string Max { get; set; }

        public string ErrorMessage { get; set; }
    }
}
