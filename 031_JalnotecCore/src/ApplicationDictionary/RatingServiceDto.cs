/*
 * Identifies a rating service by its key name alone.
 */
namespace Jalnotec.Core.ApplicationDictionary
{
    using System.ComponentModel.DataAnnotations;

    public class RatingServiceDto
    {
        [Key]
        public string Name { get; set; }
    }
}
