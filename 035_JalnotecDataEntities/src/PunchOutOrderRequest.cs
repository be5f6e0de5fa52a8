/*
 * Maps a stored order request with its header identities, agreement fields, bill-to and ship-to
 * address blocks, totals, raw request and response text, and three child collections. It also
 * links to a customer order, user profile and session. Nearly every text value is a Required
 * string that accepts empty and defaults to empty, so a new instance validates before any field is
 * filled. Money, dates and yes-or-no values are kept as text, and three NotMapped fields are held
 * only in memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
	[Table("PunchOutOrderRequest")]
	public class PunchOutOrderRequest : EntityBase, Jalnotec.Core.Interfaces.Plugins.PunchOut.IPunchOutValidatable
	{
		/// <summary>
		/// The child collections start as empty HashSets, so adding to them on a new instance needs
		/// no null check.
		/// </summary>
		public virtual ICollection<PunchOutOrderRequestExtrinsic> PunchOutOrderRequestExtrinsics { get; set; } = new HashSet<PunchOutOrderRequestExtrinsic>();

		public virtual ICollection<PunchOutOrderRequestItemOut> PunchOutOrderRequestItemOuts { get; set; } = new HashSet<PunchOutOrderRequestItemOut>();

		public virtual ICollection<PunchOutOrderRequestMessage> PunchOutOrderRequestMessages { get; set; } = new HashSet<PunchOutOrderRequestMessage>();

		/// <summary>
		/// CustomerOrderId is nullable, so a request can exist without a customer order.
		/// </summary>
		public virtual Guid? CustomerOrderId { get; set; }

		public virtual CustomerOrder CustomerOrder { get; set; }

		/// <summary>
		/// Identity values are capped at 256 characters, and longer text fails StringLength
		/// validation.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(256)]
		public virtual string FromIdentity { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(256)]
		public virtual string ToIdentity { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(256)]
		public virtual string SenderIdentity { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(512)]
		public virtual string FromUserAgent { get; set; } = string.Empty;

		/// <summary>
		/// RequestUrl has neither Required nor a length cap, so unlike its neighbors it may be null
		/// and of any length.
		/// </summary>
		public virtual string RequestUrl { get; set; }

		[Required(AllowEmptyStrings = true)]
		[StringLength(256)]
		public virtual string OrderId { get; set; } = string.Empty;

		/// <summary>
		/// OrderDate is text of up to 128 characters, not a date type, so any ordering or
		/// comparison must parse it first.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(128)]
		public virtual string OrderDate { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string OrderType { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string OrderVersion { get; set; } = string.Empty;

		/// <summary>
		/// Stored as a 50-character string rather than a bool, as are ShipComplete and
		/// ReleaseRequired.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string IsInternalVersion { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string AgreementId { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string AgreementPayloadId { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string ParentAgreementId { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string ParentAgreementPayloadId { get; set; } = string.Empty;

		/// <summary>
		/// EffectiveDate and ExpirationDate are also plain text, capped at 64 characters.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string EffectiveDate { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string ExpirationDate { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string RequisitionId { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string ShipComplete { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string ReleaseRequired { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(64)]
		public virtual string Type { get; set; } = string.Empty;

		/// <summary>
		/// Required but with no StringLength, so the stored request text is unbounded; an empty
		/// string still passes.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		public virtual string PunchOutOrderRequestCXml { get; set; } = string.Empty;

		/// <summary>
		/// Total and Shipping are strings of up to 50 characters, each with its currency in a
		/// separate field. Summing them requires parsing first, and a value such as 1234.56 fits
		/// well within the limit.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string Total { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string TotalCurrency { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string Shipping { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string ShippingCurrency { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		public virtual string ShippingDescription { get; set; } = string.Empty;

		/// <summary>
		/// The bill-to block mirrors the ship-to block below field by field, with matching limits
		/// for id, name, street, city, state, postal code and countries.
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

		/// <summary>
		/// Deliver1 and Deliver2 lines for both blocks are capped at 128 characters.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(128)]
		public virtual string BillToDeliver1 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(128)]
		public virtual string ShipToDeliver1 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(128)]
		public virtual string ShipToDeliver2 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(128)]
		public virtual string BillToDeliver2 { get; set; } = string.Empty;

		/// <summary>
		/// Comments has no length cap and defaults to empty.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		public virtual string Comments { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		public virtual string BillToEmail { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		public virtual string ShipToEmail { get; set; } = string.Empty;

		/// <summary>
		/// Bill-to street lines two to four allow 1024 characters, while the ship-to ones allow
		/// only 100. Copying a long bill-to line into ship-to can therefore fail validation.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		public virtual string BillToStreet2 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		public virtual string BillToStreet3 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		public virtual string BillToStreet4 { get; set; } = string.Empty;

		/// <summary>
		/// Phone numbers are split into number, ISO country code, and area or city code, with a
		/// separate country code further down.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string BillToTelephoneNumber { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string BillToTelephoneIsoCountryCode { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string BillToTelephoneAreaOrCityCode { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string ShipToStreet2 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string ShipToStreet3 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string ShipToStreet4 { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string ShipToTelephoneNumber { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string ShipToTelephoneIsoCountryCode { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string ShipToTelephoneAreaOrCityCode { get; set; } = string.Empty;

		/// <summary>
		/// Both telephone country codes are capped at 5 characters, tighter than the 50 allowed for
		/// the other phone parts.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(5)]
		public virtual string BillToTelephoneCountryCode { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(5)]
		public virtual string ShipToTelephoneCountryCode { get; set; } = string.Empty;

		/// <summary>
		/// Like the request text, OrderResponse has no length cap.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		public virtual string OrderResponse { get; set; } = string.Empty;

		/// <summary>
		/// Status is free text of up to 256 characters, and no fixed set of values is enforced
		/// here.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(256)]
		public virtual string CustomerPo { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(256)]
		public virtual string Status { get; set; } = string.Empty;

		/// <summary>
		/// UserProfileId and PunchOutSessionId are nullable, so a request can be kept without
		/// either link.
		/// </summary>
		public virtual Guid? UserProfileId { get; set; }

		public virtual UserProfile UserProfile { get; set; }

		/// <summary>
		/// NotMapped keeps this property out of the mapped columns, so its value is lost when the
		/// entity is reloaded.
		/// </summary>
		[NotMapped]
		public string SecretWord { get; set; }

		public virtual Guid? PunchOutSessionId { get; set; }

		public virtual PunchOutSession PunchOutSession { get; set; }

		/// <summary>
		/// The payment card number and date are NotMapped too: they live only on the in-memory
		/// instance and are never written to the table.
		/// </summary>
		[NotMapped]
		public virtual string PaymentCardNumber { get; set; }

		[NotMapped]
		public virtual string PaymentCardDate { get; set; }
	}
}
