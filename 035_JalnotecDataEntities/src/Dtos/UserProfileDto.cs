/*
 * A user profile DTO that flattens a UserProfile entity into nested DTOs: default customer,
 * approver, salespersons, payment profiles, websites and default warehouse. The copy constructor
 * walks these links once and stops at the approver by passing false. It derives IsSalesperson from
 * the copied salespersons, and FullName is computed on read. Strings and collections start
 * non-null, so an empty DTO has empty values there rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Newtonsoft.Json;

namespace Jalnotec.Data.Entities.Dtos
{
    public class UserProfileDto : BaseEntityDto, IUserProfile
    {
        public string UserName { get; set; } = string.Empty;

        public string Email { get; set; } = string.Empty;

        public string FirstName { get; set; } = string.Empty;

        public string LastName { get; set; } = string.Empty;

        public string Company { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to the name that Enum.GetName returns for UserActivationStatus's zero value; if
        /// that enum has no member equal to 0, the default is null.
        /// </summary>
        public string ActivationStatus { get; set; } = System.Enum.GetName(typeof(UserActivationStatus), default(UserActivationStatus));

        /// <summary>
        /// These HashSet defaults apply only to an empty DTO; the copy constructor replaces them
        /// with Lists.
        /// </summary>
        public ICollection<SalespersonDto> Salespersons { get; set; } = new HashSet<SalespersonDto>();

        public ICollection<UserPaymentProfileDto> UserPaymentProfiles { get; set; } = new HashSet<UserPaymentProfileDto>();

        public ICollection<WebsiteDto> Websites { get; set; } = new HashSet<WebsiteDto>();
        
        public UserProfileDto()
        {
        }

        /// <summary>
        /// loadApprover guards against recursion: the approver's DTO is built with false, so the
        /// approver's own approver is never loaded and a chain of approvers cannot loop. The
        /// entity's Salespersons, UserPaymentProfiles and Websites must be non-null, or Select
        /// throws.
        /// </summary>
        public UserProfileDto(UserProfile userProfile, bool loadApprover = true)
        {
            Id = userProfile.Id;
            UserName = userProfile.UserName;
            Email = userProfile.Email;
            DefaultCustomerId = userProfile.DefaultCustomerId;
            // Null-checked so that CustomerDto is built only when the entity has a default
            // customer.
            DefaultCustomer = userProfile.DefaultCustomer == null ? null : new CustomerDto(userProfile.DefaultCustomer);
            FirstName = userProfile.FirstName;
            LastName = userProfile.LastName;
            Company = userProfile.Company;
            ActivationStatus = userProfile.ActivationStatus;
            LastActivationEmailSentOn = userProfile.LastActivationEmailSentOn;
            IsPasswordChangeRequired = userProfile.IsPasswordChangeRequired;
            IsGuest = userProfile.IsGuest;
            DashboardIsHomepage = userProfile.DashboardIsHomepage;
            HasRfqUpdates = userProfile.HasRfqUpdates;
            RecentlyViewedProducts = userProfile.RecentlyViewedProducts;
            ApproverUserProfileId = userProfile.ApproverUserProfileId;
            // With loadApprover false, ApproverUserProfile stays null even when
            // ApproverUserProfileId is set, so the id and the object can differ.
            if (loadApprover)
            {
                ApproverUserProfile = userProfile.ApproverUserProfile == null ? null : new UserProfileDto(userProfile.ApproverUserProfile, false);
            }
            Salespersons = userProfile.Salespersons.Select(o => new SalespersonDto(o)).ToList();
            // Derived rather than copied: one linked salesperson gives true and none gives false.
            IsSalesperson = Salespersons.Any();
            UserPaymentProfiles = userProfile.UserPaymentProfiles.Select(o => new UserPaymentProfileDto(o)).ToList();
            // Each website goes through WebsiteDto's constructor, which copies scalar values only.
            Websites = userProfile.Websites.Select(o => new WebsiteDto(o)).ToList();
            DefaultWarehouse = userProfile.DefaultWarehouse == null ? null : new WarehouseDto(userProfile.DefaultWarehouse);
            DefaultFulfillmentMethod = userProfile.DefaultFulfillmentMethod;
            DefaultWarehouseId = userProfile.DefaultWarehouseId;
            DisplayPricingAndInventory = userProfile.DisplayPricingAndInventory;
        }

        public Guid? DefaultCustomerId { get; set; }

        public CustomerDto DefaultCustomer { get; set; }

        /// <summary>
        /// Computed on every read and trimmed, so FirstName Ann with an empty LastName gives Ann,
        /// and two empty names give an empty string.
        /// </summary>
        public string FullName => (FirstName + " " + LastName).Trim();

        public DateTimeOffset? LastActivationEmailSentOn { get; set; }

        public bool IsPasswordChangeRequired { get; set; }

        public bool IsGuest { get; set; }

        public bool DashboardIsHomepage { get; set; }

        public bool HasRfqUpdates { get; set; }

        public string RecentlyViewedProducts { get; set; }

        public Guid? ApproverUserProfileId { get; set; }

        public UserProfileDto ApproverUserProfile { get; set; }

        public virtual string DefaultFulfillmentMethod { get; set; } = string.Empty;

        public Guid? DefaultWarehouseId { get; set; }

        public virtual WarehouseDto DefaultWarehouse { get; set; }

        public bool IsSalesperson { get; set; }

        public virtual bool DisplayPricingAndInventory { get; set; }
    }
}
