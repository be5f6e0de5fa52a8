/*
 * Holds one punch-out session in the PunchOutSession table: the user profile and customer order it
 * works on, the identities, user agent, buyer cookie, form-post address, domain and mode received
 * with it, and a ship-to address. It implements IPunchOutValidatable. Its child rows for order
 * requests, access records, extrinsics, incoming items and setup requests point back here by
 * PunchOutSessionId. Only SecretWord is kept out of the table.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;
using System;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutSession")]
    public class PunchOutSession : EntityBase, Jalnotec.Core.Interfaces.Plugins.PunchOut.IPunchOutValidatable
    {
        /// <summary>
        /// Both keys are non-nullable, so every session must belong to one user profile and one
        /// customer order.
        /// </summary>
        public virtual Guid UserProfileId { get; set; }

        public virtual Guid CustomerOrderId { get; set; }

        public virtual bool ShipAddressIdResolved { get; set; }

        /// <summary>
        /// NotMapped keeps this value out of the database, so it lives only on the in-memory object
        /// and is null on a session loaded from the table.
        /// </summary>
        [NotMapped]
        public string SecretWord { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }

        public virtual UserProfile UserProfile { get; set; }

        /// <summary>
        /// Like the other string fields, Required with AllowEmptyStrings rejects null but accepts
        /// empty, and the string.Empty default lets a new session validate before these are filled.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string FromIdentity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ToIdentity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string SenderIdentity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string FromUserAgent { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string BuyerCookie { get; set; } = string.Empty;

        /// <summary>
        /// The form-post address and domain allow 1024 characters, four times the 255 allowed for
        /// identities, user agent and cookie.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string BrowserFormPost { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Domain { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PunchOutSessionMode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ToIdentityNode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string FromIdentityNode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string SenderIdentityNode { get; set; } = string.Empty;

        /// <summary>
        /// Every ship-to field here allows 1024 characters, more than the 50 to 512 allowed for the
        /// same fields on PunchOutOrderRequestItemOut, so a value that fits here can exceed the
        /// item-level limit.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToAddressId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToDeliverTo { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToStreet { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToCity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToState { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToPostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToIsoCountryCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ShipToCountry { get; set; } = string.Empty;

        /// <summary>
        /// All five child collections start empty, so children can be added to a new session
        /// without a null check; setup requests and extrinsics use a nullable session key, access
        /// records and incoming items a required one.
        /// </summary>
        public virtual ICollection<PunchOutOrderRequest> PunchOutOrderRequests { get; set; } = new HashSet<PunchOutOrderRequest>();

        public virtual ICollection<PunchOutSessionAccess> PunchOutSessionAccesses { get; set; } = new HashSet<PunchOutSessionAccess>();

        public virtual ICollection<PunchOutSessionExtrinsic> PunchOutSessionExtrinsics { get; set; } = new HashSet<PunchOutSessionExtrinsic>();

        public virtual ICollection<PunchOutSessionItemIn> PunchOutSessionItemIns { get; set; } = new HashSet<PunchOutSessionItemIn>();
        
        public virtual ICollection<PunchOutSetupRequest> PunchOutSetupRequests { get; set; } = new HashSet<PunchOutSetupRequest>();
    }
}
