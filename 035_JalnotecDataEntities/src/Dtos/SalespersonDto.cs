/*
 * A salesperson DTO copied field by field from a Salesperson entity; it adds no interface beyond
 * what BaseEntityDto brings. UserProfileDto builds a list of these from a profile's salespersons,
 * and sets IsSalesperson when that list is non-empty.
 */
namespace Jalnotec.Data.Entities.Dtos
{
    public class SalespersonDto : BaseEntityDto
    {
        public SalespersonDto()
        {
        }

        /// <summary>
        /// Copies values only and never follows related entities, so building this DTO cannot
        /// recurse. A null argument throws on the first read.
        /// </summary>
        public SalespersonDto(Salesperson salesperson)
        {
            Id = salesperson.Id;
            SalespersonNumber = salesperson.SalespersonNumber;
            Name = salesperson.Name;
            SalesClass = salesperson.SalesClass;
            Code = salesperson.Code;
            ReferenceNumber = salesperson.ReferenceNumber;
            IsOutsideRep = salesperson.IsOutsideRep;
            // The sales totals and the margin and discount limits are decimals, copied as stored
            // with no rounding or range check.
            SalesPeriodToDate = salesperson.SalesPeriodToDate;
            SalesYearToDate = salesperson.SalesYearToDate;
            Email = salesperson.Email;
            Phone1 = salesperson.Phone1;
            Phone2 = salesperson.Phone2;
            Title = salesperson.Title;
            // Both this id and SalesManagerId are nullable, so a salesperson may lack a linked
            // user profile or a sales manager.
            UserProfileId = salesperson.UserProfileId;
            ImagePath = salesperson.ImagePath;
            Description = salesperson.Description;
            MinMarginAllowed = salesperson.MinMarginAllowed;
            MaxDiscountPercent = salesperson.MaxDiscountPercent;
            SalesManagerId = salesperson.SalesManagerId;
        }

        public string SalespersonNumber { get; set; }

        public string Name { get; set; }

        public string SalesClass { get; set; }

        public string Code { get; set; }

        public string ReferenceNumber { get; set; }

        public bool IsOutsideRep { get; set; }

        public decimal SalesPeriodToDate { get; set; }

        public decimal SalesYearToDate { get; set; }

        public string Email { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }

        public string Title { get; set; }

        public System.Guid? UserProfileId { get; set; }

        public string ImagePath { get; set; }

        public string Description { get; set; }

        public decimal MinMarginAllowed { get; set; }

        public decimal MaxDiscountPercent { get; set; }

        public System.Guid? SalesManagerId { get; set; }
    }
}
