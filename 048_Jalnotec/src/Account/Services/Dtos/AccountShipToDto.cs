/*
 * Carries one ship-to row for an account: its number, city, state, address and cost code, flags
 * for assignment and default ship-to, and an optional id.
 */
namespace Jalnotec.Account.Services.Dtos
{
    using System;

    public class AccountShipToDto
    {
        public string ShipToNumber { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Address { get; set; }

        public bool Assign { get; set; }

        public bool IsDefaultShipTo { get; set; }

        public string CostCode { get; set; }

        public Guid? Id { get; set; }
    }
}
