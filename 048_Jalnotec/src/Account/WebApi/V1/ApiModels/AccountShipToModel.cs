namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System;

    /// <summary>
    /// A ship-to of a user, mapped by name from AccountShipToDto.
    /// </summary>
    public class AccountShipToModel
    {
        public Guid? Id { get; set; }

        public string ShipToNumber { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Address { get; set; }

        public bool Assign { get; set; }

        public bool IsDefaultShipTo { get; set; }

        public string CostCode { get; set; }
    }
}
