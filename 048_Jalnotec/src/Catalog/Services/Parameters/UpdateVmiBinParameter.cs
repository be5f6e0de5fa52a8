/*
 * Copies an API VmiBinModel and the current site context into a bin update request.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;

    public class UpdateVmiBinParameter : ParameterBase
    {
        public UpdateVmiBinParameter(ISiteContext siteContext, VmiBinModel model)
        {
            // VmiBinId comes from model.Id, so the model must carry the id of the bin being
            // updated.
            this.VmiBinId = model.Id;
            this.BinNumber = model.BinNumber;
            this.ProductId = model.ProductId;
            this.MinimumQty = model.MinimumQty;
            this.MaximumQty = model.MaximumQty;
            this.LastCountQty = model.LastCountQty;
            this.SiteContext = siteContext;
            // A null UnitOfMeasure becomes an empty string, so the property is never null after
            // construction; the quantities are copied as given, with no range checks.
            this.UnitOfMeasure = model.UnitOfMeasure ?? string.Empty;
        }

        public Guid VmiBinId
        {
            get;
            set;
        }

        public string BinNumber
        {
            get;
            set;
        }

        public Guid ProductId
        {
            get;
            set;
        }

        public decimal MinimumQty
        {
            get;
            set;
        }

        public decimal MaximumQty
        {
            get;
            set;
        }

        public decimal LastCountQty
        {
            get;
            set;
        }
        /// <summary>
        /// Site context passed alongside the model, kept for the code that handles the update.
        /// </summary>
        public ISiteContext SiteContext { get; set; }
        public string UnitOfMeasure { get; set; }
    }
}
