/*
 * Flat copy of a customer record, used to move it between layers. The entity constructor copies
 * its address, contact, credit, pricing, shipping and tax fields one by one. Related records
 * appear only as nullable Guid ids, never as nested objects. Unlike the other DTOs here, it
 * implements no entity interface, so only this constructor ties it to Customer. The parameterless
 * constructor leaves every string null and every number zero.
 */
using System;

namespace Jalnotec.Data.Entities.Dtos
{
    public class CustomerDto : BaseEntityDto
    {
        /// <summary>
        /// Builds an empty DTO that is filled through its setters; no field gets a default.
        /// </summary>
        public CustomerDto() { }

        /// <summary>
        /// Each assignment stands alone, so the order below does not matter. A property added to
        /// Customer is not carried over until a line is added here.
        /// </summary>
        public CustomerDto(Customer customer)
        {
            Id = customer.Id;
            Address1 = customer.Address1;
            Address2 = customer.Address2;
            Address3 = customer.Address3;
            Address4 = customer.Address4;
            // The five aging buckets and AgingBucketFuture are copied separately. No total is
            // computed, and none is checked against CreditLimit.
            AgingBucket1 = customer.AgingBucket1;
            AgingBucket2 = customer.AgingBucket2;
            AgingBucket3 = customer.AgingBucket3;
            AgingBucket4 = customer.AgingBucket4;
            AgingBucket5 = customer.AgingBucket5;
            AgingBucketFuture = customer.AgingBucketFuture;
            AllowDropShip = customer.AllowDropShip;
            Attention = customer.Attention;
            BankCode = customer.BankCode;
            BudgetEnforcementLevel = customer.BudgetEnforcementLevel;
            City = customer.City;
            CompanyName = customer.CompanyName;
            CostCodeDescription = customer.CostCodeDescription;
            CountryId = customer.CountryId;
            CreditHold = customer.CreditHold;
            CreditLimit = customer.CreditLimit;
            // CurrencyCode and CurrencyId are both copied, and nothing here checks that they name
            // the same currency.
            CurrencyCode = customer.CurrencyCode;
            CurrencyId = customer.CurrencyId;
            CustomerNumber = customer.CustomerNumber;
            CustomerSequence = customer.CustomerSequence;
            CustomerType = customer.CustomerType;
            CustomLandingPage = customer.CustomLandingPage;
            DefaultCostCode = customer.DefaultCostCode;
            DefaultWarehouseId = customer.DefaultWarehouseId;
            DiscountPercent = customer.DiscountPercent;
            Distance = customer.Distance;
            DropShipFeeRequired = customer.DropShipFeeRequired;
            Email = customer.Email;
            EndUserType = customer.EndUserType;
            ErpNumber = customer.ErpNumber;
            ErpSequence = customer.ErpSequence;
            Fax = customer.Fax;
            FirstName = customer.FirstName;
            // IsActive, IsBillTo, IsDropShip, IsGuest, IsShipTo and IsSoldTo are copied
            // independently. The DTO does not keep any of them mutually exclusive.
            IsActive = customer.IsActive;
            IsBillTo = customer.IsBillTo;
            IsDropShip = customer.IsDropShip;
            IsGuest = customer.IsGuest;
            IsShipTo = customer.IsShipTo;
            IsSoldTo = customer.IsSoldTo;
            LastName = customer.LastName;
            LogoImagePath = customer.LogoImagePath;
            MiddleName = customer.MiddleName;
            // ParentId, PricingCustomerId and PrimarySalespersonId stay ids only; no related
            // record is loaded.
            ParentId = customer.ParentId;
            Phone = customer.Phone;
            PostalCode = customer.PostalCode;
            PriceCode = customer.PriceCode;
            PricingCustomerId = customer.PricingCustomerId;
            PrimarySalespersonId = customer.PrimarySalespersonId;
            SendEmail = customer.SendEmail;
            ShipCode = customer.ShipCode;
            ShipViaId = customer.ShipViaId;
            ShipEarly = customer.ShipEarly;
            ShipPartial = customer.ShipPartial;
            ShipSite = customer.ShipSite;
            StateId = customer.StateId;
            TaxCode1 = customer.TaxCode1;
            TaxCode2 = customer.TaxCode2;
            TermsCode = customer.TermsCode;
            Territory = customer.Territory;
            IsPoRequired = customer.IsPoRequired;
        }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string Address3 { get; set; }

        public string Address4 { get; set; }

        /// <summary>
        /// Decimal rather than double, so the amounts are copied without binary rounding.
        /// </summary>
        public decimal AgingBucket1 { get; set; }

        public decimal AgingBucket2 { get; set; }

        public decimal AgingBucket3 { get; set; }

        public decimal AgingBucket4 { get; set; }

        public decimal AgingBucket5 { get; set; }

        public decimal AgingBucketFuture { get; set; }

        public bool AllowDropShip { get; set; }

        public string Attention { get; set; }

        public string BankCode { get; set; }

        public string BudgetEnforcementLevel { get; set; }

        public string City { get; set; }

        public string CompanyName { get; set; }

        public string CostCodeDescription { get; set; }

        public Guid? CountryId { get; set; }

        public bool CreditHold { get; set; }

        /// <summary>
        /// Copied with no range check. A zero here is only a copied value, because the DTO assigns
        /// no default.
        /// </summary>
        public decimal CreditLimit { get; set; }

        public string CurrencyCode { get; set; }

        public Guid? CurrencyId { get; set; }

        public string CustomerNumber { get; set; }

        public string CustomerSequence { get; set; }

        public string CustomerType { get; set; }

        public string CustomLandingPage { get; set; }

        public string DefaultCostCode { get; set; }

        public Guid? DefaultWarehouseId { get; set; }

        public decimal DiscountPercent { get; set; }

        /// <summary>
        /// Decimal here, while DealerDto uses double for Distance, so moving a value between the
        /// two needs a conversion.
        /// </summary>
        public decimal Distance { get; set; }

        public bool DropShipFeeRequired { get; set; }

        /// <summary>
        /// Copied verbatim; the DTO checks no format.
        /// </summary>
        public string Email { get; set; }

        public string EndUserType { get; set; }

        public string ErpNumber { get; set; }

        public string ErpSequence { get; set; }

        public string Fax { get; set; }

        public string FirstName { get; set; }

        public bool IsActive { get; set; }

        public bool IsBillTo { get; set; }

        public bool IsDropShip { get; set; }

        public bool IsGuest { get; set; }

        public bool IsShipTo { get; set; }

        public bool IsSoldTo { get; set; }

        public string LastName { get; set; }

        public string LogoImagePath { get; set; }

        public string MiddleName { get; set; }

        public Guid? ParentId { get; set; }

        public string Phone { get; set; }

        public string PostalCode { get; set; }

        public string PriceCode { get; set; }

        public Guid? PricingCustomerId { get; set; }

        public Guid? PrimarySalespersonId { get; set; }

        /// <summary>
        /// Like the other flags, false unless the entity constructor or a caller sets it.
        /// </summary>
        public bool SendEmail { get; set; }

        public string ShipCode { get; set; }

        public bool ShipEarly { get; set; }

        public bool ShipPartial { get; set; }

        public string ShipSite { get; set; }

        public Guid? StateId { get; set; }

        /// <summary>
        /// Both tax code strings are copied as they are, so empty and null stay distinct.
        /// </summary>
        public string TaxCode1 { get; set; }

        public string TaxCode2 { get; set; }

        public string TermsCode { get; set; }

        public string Territory { get; set; }

        public bool IsPoRequired { get; set; }

        /// <summary>
        /// Declared last, but the entity constructor sets it together with the other shipping
        /// fields.
        /// </summary>
        public Guid? ShipViaId { get; set; }
    }
}
