/*
 * Input to the UPS rating pipes. It carries the carrier (account number, live and OAuth flags,
 * ship vias), the customer order for the ship-to address, the ship-from address and the packages
 * to rate.
 */
namespace Jalnotec.RatingService.Ups.Pipelines.Parameters
{
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Shipping;
    using Jalnotec.Data.Entities;

    public class UpsRatingParameter : PipeParameterBase
    {
        public Carrier Carrier { get; set; }
        
        public CustomerOrder CustomerOrder { get; set; }
        
        public ShipFromAddress ShipFromAddress { get; set; }
        
        public IList<Package> Packages { get; set; }
    }
}
