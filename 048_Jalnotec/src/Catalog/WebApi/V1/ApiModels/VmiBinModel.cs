/*
 * A data carrier for one VMI bin, with no behaviour. It embeds the service layer's ProductDto for
 * the bin's product rather than an API model.
 */
namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Catalog.Services.Dtos;

    /// <summary>
    /// A VMI bin (members written from its mappers and parameters, typed as the VmiBin entity).
    /// </summary>
    public class VmiBinModel : Jalnotec.Core.WebApi.BaseModel
    {
        public Guid Id { get; set; }

        public Guid VmiLocationId { get; set; }

        public string BinNumber { get; set; }

        public Guid ProductId { get; set; }

        public decimal MinimumQty { get; set; }

        public decimal MaximumQty { get; set; }

        public DateTimeOffset? LastCountDate { get; set; }

        /// <summary>
        /// The count quantities are plain decimals while their dates are nullable, so a bin never
        /// counted shows a zero quantity with a null date. Check the date to tell that apart from a
        /// count of zero.
        /// </summary>
        public decimal LastCountQty { get; set; }

        public string LastCountUserName { get; set; }

        public DateTimeOffset? PreviousCountDate { get; set; }

        public decimal PreviousCountQty { get; set; }

        public string PreviousCountUserName { get; set; }

        public string LastOrderErpOrderNumber { get; set; }

        public string LastOrderWebOrderNumber { get; set; }

        public ProductDto Product { get; set; }

        public string UnitOfMeasure { get; set; }

        public string UnitOfMeasureDisplay { get; set; }

        public string UnitOfMeasureDescription { get; set; }
    }
}
