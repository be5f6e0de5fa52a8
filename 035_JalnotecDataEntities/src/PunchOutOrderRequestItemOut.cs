/*
 * Holds one line item of a punch-out order request as a row of the PunchOutOrderRequestItemOut
 * table. Each row belongs to one PunchOutOrderRequest and may point at an OrderLine. It carries
 * part identifiers, price, classification, manufacturer data and full bill-to and ship-to
 * addresses, all as plain strings. Name/value data hangs off it through
 * PunchOutOrderRequestItemOutExtrinsic rows, and validation messages through
 * PunchOutOrderRequestMessage rows; both point back here by PunchOutOrderRequestItemOutId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutOrderRequestItemOut")]
    public class PunchOutOrderRequestItemOut : EntityBase
    {
        /// <summary>
        /// Non-nullable, so an item cannot be stored without its parent request; it pairs with the
        /// PunchOutOrderRequest navigation below.
        /// </summary>
        public virtual Guid PunchOutOrderRequestId { get; set; }

        /// <summary>
        /// Nullable, so an item may exist with no linked OrderLine, in which case the OrderLine
        /// navigation stays null.
        /// </summary>
        public virtual Guid? OrderLineId { get; set; }

        public virtual OrderLine OrderLine { get; set; }

        public virtual PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        /// <summary>
        /// Every string field uses Required with AllowEmptyStrings, so validation rejects null but
        /// accepts an empty string; each starts as string.Empty, so a new item passes that check
        /// untouched.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string SupplierPartId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string SupplierPartAuxiliaryId { get; set; } = string.Empty;

        /// <summary>
        /// Quantity is kept as text of at most 50 characters, not as a number, so a value like 12.5
        /// or an empty string is stored as given and any parsing must happen where it is read.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Quantity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string LineNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string RequisitionId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string AgreementItemNumber { get; set; } = string.Empty;

        /// <summary>
        /// The delivery date is also text, so no date format is checked here; any string of at most
        /// 50 characters is accepted.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string RequestedDeliveryDate { get; set; } = string.Empty;

        /// <summary>
        /// A flag held as a string rather than a bool, so any text of up to 50 characters,
        /// including an empty string, is stored unchanged.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string IsAdHoc { get; set; } = string.Empty;

        /// <summary>
        /// Price and currency are separate strings of at most 50 characters each; nothing here ties
        /// the currency to the amount or checks that the price is numeric.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string UnitPrice { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string UnitPriceCurrency { get; set; } = string.Empty;

        /// <summary>
        /// No StringLength here, so Description, like Comments below, has no maximum length under
        /// these annotations.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Classification { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ClassificationDomain { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ManufacturerPartId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string ManufacturerName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Url { get; set; } = string.Empty;

        /// <summary>
        /// Bill-to and ship-to blocks use the same limits: 50 for address id, postal code and
        /// country code, 512 for the name, 256 for the first street line, and 128 for city, state,
        /// country and both deliver lines.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BillToAddressId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string BillToName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string BillToStreet { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToCity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToState { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BillToPostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BillToIsoCountryCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToCountry { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToDeliver1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToDeliver2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipToAddressId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string ShipToName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string ShipToStreet { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToCity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToState { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipToPostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipToIsoCountryCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToCountry { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToDeliver1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToDeliver2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToStreet2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToStreet3 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string BillToStreet4 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToStreet2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToStreet3 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public virtual string ShipToStreet4 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string Comments { get; set; } = string.Empty;

        /// <summary>
        /// Starts as an empty set so extrinsics can be added to a new item without a null check.
        /// </summary>
        public virtual ICollection<PunchOutOrderRequestItemOutExtrinsic> PunchOutOrderRequestItemOutExtrinsics { get; set; } = new HashSet<PunchOutOrderRequestItemOutExtrinsic>();

        /// <summary>
        /// Messages for this item; PunchOutOrderRequestMessage makes its item key nullable, so the
        /// same table also holds messages tied to no item.
        /// </summary>
        public virtual ICollection<PunchOutOrderRequestMessage> PunchOutOrderRequestMessages { get; set; } = new HashSet<PunchOutOrderRequestMessage>();
    }
}
