/*
 * Records one participant in an experiment: the content key shown to them, their device type, and
 * their order and click outcomes.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("ExperimentParticipant")]
    public class ExperimentParticipant : EntityBase
    {
        public virtual Guid ExperimentId { get; set; }

        public virtual Experiment Experiment { get; set; }

        /// <summary>
        /// An int, the same type as Experiment's OriginalContentKey and variant content keys.
        /// </summary>
        public virtual int ContentKey { get; set; }

        public virtual bool OrderPlaced { get; set; }

        public virtual decimal OrderSubtotal { get; set; }

        public virtual int NumberOfOrderLines { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DeviceType { get; set; } = string.Empty;

        /// <summary>
        /// Starts true, so a participant counts as bounced until code sets this to false.
        /// </summary>
        public virtual bool IsBounced { get; set; } = true;

        public virtual bool AddedToCartFromTrackedElement { get; set; }

        public virtual bool TrackedElementClicked { get; set; }
    }
}
