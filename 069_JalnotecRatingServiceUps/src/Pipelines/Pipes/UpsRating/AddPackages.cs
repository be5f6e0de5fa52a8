/*
 * Turns the parameter's packages into UPS package entries and stores them on the request shipment,
 * replacing any earlier array. Input weights are taken as pounds and dimensions as inches. When
 * the imperial-units shipping setting is off, both are converted to kilograms and centimeters and
 * the unit codes become KGS and CM. Every value is sent as a whole-number string, and a weight
 * under half a unit is raised to 1. A package weighing exactly 0 stops the pipe with an exception.
 */
namespace Jalnotec.RatingService.Ups.Pipelines.Pipes.UpsRating
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.RatingService.Ups.Dtos;
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos;
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos;
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos;
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos.PackageDtos;
    using Jalnotec.RatingService.Ups.Pipelines.Parameters;
    using Jalnotec.RatingService.Ups.Pipelines.Results;

    public sealed class AddPackages : IPipe<UpsRatingParameter, UpsRatingResult>
    {
        /// <summary>
        /// Supplies the imperial-or-metric switch that is read at the start of each Execute call.
        /// </summary>
        private readonly ShippingGeneralSettings shippingGeneralSettings;
        
        /// <summary>
        /// Unit codes sent to UPS: inches and pounds with imperial settings, centimeters and
        /// kilograms otherwise.
        /// </summary>
        public const string UnitOfMeasurementInches = "IN";
        public const string UnitOfMeasurementCentimeters = "CM";
        public const string UnitOfMeasurementPounds = "LBS";
        public const string UnitOfMeasurementKilograms = "KGS";
        
        /// <summary>
        /// Message of the exception thrown when an input package weight is exactly 0.
        /// </summary>
        public const string DefaultPackageWeightException = "One of the packages in the shipment had a weight of 0.  This shipment cannot be " +
                                                            "rated by UPS.  The cause of this is a product without a weight.  We may want to at some point default " +
                                                            "the package weight to a weight specified by an SystemSetting if it comes in as 0 so that UPS can still rate it.";
        
        public AddPackages(ShippingGeneralSettings shippingGeneralSettings)
        {
            this.shippingGeneralSettings = shippingGeneralSettings;
        }
        
        /// <summary>
        /// Order 500 puts this pipe after the address pipes (200 to 400) and before
        /// GetUpsRatingResult (600), which turns the finished request into its cache key.
        /// </summary>
        public int Order
        {
            get { return 500; }
        }
        
        public UpsRatingResult Execute(IUnitOfWork unitOfWork, UpsRatingParameter parameter, UpsRatingResult result)
        {
            var isImperial = this.shippingGeneralSettings.RatingServiceImperialUnits;
            var dimensionUnitOfMeasurement = isImperial ? UnitOfMeasurementInches : UnitOfMeasurementCentimeters;
            var weightUnitOfMeasurement = isImperial ? UnitOfMeasurementPounds : UnitOfMeasurementKilograms;

            var packages = new List<Package>();

            // A null Packages list throws when enumerated; an empty list leaves an empty package
            // array on the shipment.
            foreach (var package in parameter.Packages)
            {
                // Only an exact zero is rejected; small positive weights pass and are lifted
                // below.
                if (package.Weight == 0)
                {
                    throw new Exception(DefaultPackageWeightException);
                }
                // In metric mode 11 lbs becomes 11 / 2.2 = 5 kg; in imperial mode the value is
                // unchanged.
                var weight = ParseWeightWithImpliedDecimal(package.Weight, isImperial);
                // Weights under half a unit round to 0, so Ceiling lifts them: 0.3 becomes 1. A
                // weight of 1.4 rounds to 1, so it is kept as 1.4 and later formatted as "1".
                if (Math.Round(weight, MidpointRounding.AwayFromZero) == 0)
                {
                    weight = Math.Ceiling(weight);
                }
                // The n0 format drops decimals and applies the current culture's group separator.
                // For example, a 25.4 cm side is sent as "25", and 1234 as "1,234" under an
                // English culture.
                packages.Add(new Package() {
                                UsPackagingType = new CodeDescriptionType() { Code = package.Type },
                           
                                UpsDimensions = new UpsDimensions() {
                                                       UpsUnitOfMeasurement = new CodeDescriptionType() { Code = dimensionUnitOfMeasurement },
                                                       Length = ParseDimension(package.Length, isImperial).ToString("n0"),
                                                       Width = ParseDimension(package.Width, isImperial).ToString("n0"),
                                                       Height = ParseDimension(package.Height, isImperial).ToString("n0")
                                            },
                                UpsPackageWeight = new UpsPackageWeight() {
                                                        UpsUnitOfMeasurement = new CodeDescriptionType() { Code = weightUnitOfMeasurement },
                                                        Weight = weight.ToString("n0")
                                        }
                             }
                );
            }
            
            // Needs RateRequest and UpsRateRequest already set on the result; UpsShipment itself
            // comes from its initializer.
            result.RateRequest.UpsRateRequest.UpsShipment.UpsPackages = packages.ToArray();
            
            return result;
        }

        /// <summary>
        /// Converts inches to centimeters at 2.54 per inch unless imperial; 10 in becomes 25.4 cm.
        /// </summary>
        public static decimal ParseDimension(decimal inchValue, bool isImperial)
        {
            if (!isImperial)
            {
                return Convert.ToDecimal(2.54) * inchValue;
            }
            
            return inchValue;
        }

        public static decimal ParseWeightWithImpliedDecimal(decimal lbsValue, bool isImperial)
        {
            if (!isImperial)
            {
                // conversion from lb to kg
                return lbsValue / Convert.ToDecimal(2.2); 
            }
            
            return lbsValue;
        }
    }
}
