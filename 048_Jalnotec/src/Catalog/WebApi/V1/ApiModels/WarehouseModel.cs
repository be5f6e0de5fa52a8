/*
 * Warehouse data for the API, filled either by From or by a caller setting properties. From copies
 * only part of the entity, so the other members must be set elsewhere or keep their defaults.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    /// <summary>
    /// A warehouse as the API returns it, copied by name from the warehouse or its DTO.
    /// </summary>
    public class WarehouseModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string ContactName { get; set; }

        public string Phone { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public Guid? CountryId { get; set; }

        public string Country { get; set; }

        public string ShipSite { get; set; }

        public bool IsDefault { get; set; }

        public DateTimeOffset? DeactivateOn { get; set; }

        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        /// <summary>
        /// Distance is not copied by From, so it stays 0 unless a caller computes and sets it.
        /// </summary>
        public double Distance { get; set; }

        public bool AllowPickup { get; set; }

        public Guid? PickupShipViaId { get; set; }

        public string Hours { get; set; }

        /// <summary>
        /// Nests models of this same type, and From leaves it null.
        /// </summary>
        public ICollection<WarehouseModel> AlternateWarehouses { get; set; }

        /// <summary>
        /// Null for no warehouse.
        /// </summary>
        public static WarehouseModel From(Warehouse warehouse)
        {
            // A null warehouse gives null rather than an empty model. Otherwise fifteen members
            // are copied by name, and CountryId, Country, ShipSite, DeactivateOn, PickupShipViaId
            // and AlternateWarehouses stay null while Distance stays 0. A caller that needs the
            // country, ship site or pickup ship via must set them after this call.
            return warehouse == null ? null : new WarehouseModel
            {
                Id = warehouse.Id,
                Name = warehouse.Name,
                Description = warehouse.Description,
                Address1 = warehouse.Address1,
                Address2 = warehouse.Address2,
                City = warehouse.City,
                State = warehouse.State,
                PostalCode = warehouse.PostalCode,
                Phone = warehouse.Phone,
                ContactName = warehouse.ContactName,
                Hours = warehouse.Hours,
                Latitude = warehouse.Latitude,
                Longitude = warehouse.Longitude,
                IsDefault = warehouse.IsDefault,
                AllowPickup = warehouse.AllowPickup
            };
        }
    }
}
