/*
 * Validates a content key and a required name of at most 100 characters.
 */
namespace Jalnotec.ContentAdmin.Models.Experiments
{
    using System.ComponentModel.DataAnnotations;

    public class ExperimentVariantBasicModel
    {
        [Required]
        public int ContentKey { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }
    }
}
