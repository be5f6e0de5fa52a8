/*
 * Holds the input for adding VMI bins, counts, locations and notes, each class copying fields from
 * a web API model into properties that a service reads. The collection variants carry a site
 * context and an optional location id alongside many items. The single-item variants flatten one
 * model into scalar properties. Count and note parameters take their location and bin ids as
 * separate arguments, while AddVmiBinParameter reads VmiLocationId from the bin model itself.
 * Constructors that read from a model or array have no null check, so a null argument makes them
 * throw.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Converts the API bin models into DTOs at construction; VmiLocationId is not a constructor
    /// argument.
    /// </summary>
    public class AddVmiBinCollectionParameter : ParameterBase
    {
        public AddVmiBinCollectionParameter(ISiteContext siteContext, VmiBinModel[] vmiBinModels)
        {
            this.SiteContext = siteContext;
            // Copies six fields per model into a new VmiBinDto. The model's VmiLocationId is not
            // copied, so only the collection-level VmiLocationId carries a location. ToArray makes
            // the stored collection an array, so calling Add on VmiBinDtos throws
            // NotSupportedException; assign a new collection to grow it.
            this.VmiBinDtos = vmiBinModels.Select(o => new VmiBinDto
            {
                ProductId = o.ProductId,
                BinNumber = o.BinNumber,
                MinimumQty = o.MinimumQty,
                MaximumQty = o.MaximumQty,
                LastCountQty = o.LastCountQty,
                UnitOfMeasure = o.UnitOfMeasure
            }).ToArray();
        }

        /// <summary>
        /// Null until a caller sets it after construction, since the constructor does not supply
        /// it.
        /// </summary>
        public Guid? VmiLocationId { get; set; }

        public ISiteContext SiteContext { get; set; }

        public ICollection<VmiBinDto> VmiBinDtos { get; set; }
    }

    public class AddVmiBinParameter : ParameterBase
    {
        /// <summary>
        /// Flattens one API bin model into scalar properties, taking the location id from the model
        /// rather than from an argument.
        /// </summary>
        public AddVmiBinParameter(ISiteContext siteContext, VmiBinModel vmiBinModel)
        {
            this.BinNumber = vmiBinModel.BinNumber;
            this.ProductId = vmiBinModel.ProductId;
            this.MinimumQty = vmiBinModel.MinimumQty;
            this.MaximumQty = vmiBinModel.MaximumQty;
            this.LastCountQty = vmiBinModel.LastCountQty;
            this.VmiLocationId = vmiBinModel.VmiLocationId;
            this.SiteContext = siteContext;
            // A null unit of measure becomes an empty string, so UnitOfMeasure is never null after
            // construction; BinNumber gets no such default and can stay null.
            this.UnitOfMeasure = vmiBinModel.UnitOfMeasure ?? string.Empty;
        }

        public string BinNumber { get; set; }

        public Guid ProductId { get; set; }

        public decimal MinimumQty { get; set; }

        public decimal MaximumQty { get; set; }

        public decimal LastCountQty { get; set; }

        public Guid VmiLocationId { get; set; }

        public ISiteContext SiteContext { get; set; }

        public string UnitOfMeasure { get; set; }
    }

    public class AddVmiCountCollectionParameter : ParameterBase
    {
        public AddVmiCountCollectionParameter(ISiteContext siteContext, VmiCountModel[] vmiCountModels)
        {
            this.SiteContext = siteContext;
            // ToList builds a new list, so later changes to the caller's array do not show here
            // and items can be added to this collection.
            this.VmiCountModels = vmiCountModels.ToList();
        }

        public Guid? VmiLocationId { get; set; }

        public ISiteContext SiteContext { get; set; }

        public ICollection<VmiCountModel> VmiCountModels { get; set; }
    }

    public class AddVmiCountParameter : ParameterBase
    {
        /// <summary>
        /// Location and bin ids come in as arguments; only Count is read from the API model.
        /// </summary>
        public AddVmiCountParameter(
            ISiteContext siteContext,
            Guid vmiLocationId,
            Guid vmiBinId,
            VmiCountModel apiParameter)
        {
            this.SiteContext = siteContext;
            this.VmiLocationId = vmiLocationId;
            this.VmiBinId = vmiBinId;
            this.Count = apiParameter.Count;
        }

        public ISiteContext SiteContext { get; set; }

        public Guid VmiLocationId { get; set; }

        public Guid VmiBinId { get; set; }

        public decimal Count { get; set; }
    }

    public class AddVmiLocationParameter : ParameterBase
    {
        /// <summary>
        /// Leaves every property at its default: BillToId is Guid.Empty, Name, ShipToId and Note
        /// are null, and both flags are false.
        /// </summary>
        public AddVmiLocationParameter()
        {
        }

        public AddVmiLocationParameter(VmiLocationModel vmiLocationModel)
        {
            this.BillToId = vmiLocationModel.BillToId;
            this.Name = vmiLocationModel.Name;
            this.UseBins = vmiLocationModel.UseBins;
            this.IsPrimaryLocation = vmiLocationModel.IsPrimaryLocation;
            this.ShipToId = vmiLocationModel.ShipToId;
            this.Note = vmiLocationModel.Note;
        }

        public Guid BillToId { get; set; }

        public string Name { get; set; }

        public bool UseBins { get; set; }

        public bool IsPrimaryLocation { get; set; }

        public Guid? ShipToId { get; set; }

        /// <summary>
        /// The internal setter means code outside this assembly can fill Note only through the
        /// model constructor.
        /// </summary>
        public string Note { get; internal set; }
    }

    public class AddVmiLocationCollectionParameter : ParameterBase
    {
        public AddVmiLocationCollectionParameter()
        {
        }

        /// <summary>
        /// Stores the sequence as given without enumerating it; ValidationOnly is only carried
        /// here, and nothing in this class acts on it.
        /// </summary>
        public AddVmiLocationCollectionParameter(IEnumerable<AddVmiLocationParameter> addVmiLocationCollection, bool validationOnly)
        {
            this.AddVmiLocationCollection = addVmiLocationCollection;
            this.ValidationOnly = validationOnly;
        }

        public IEnumerable<AddVmiLocationParameter> AddVmiLocationCollection { get; set; }

        public bool ValidationOnly { get; set; }
    }

    public class AddVmiNoteParameter : ParameterBase
    {
        /// <summary>
        /// Reads Note and IncludeOnOrder from the API model and takes the location and bin ids as
        /// separate arguments.
        /// </summary>
        public AddVmiNoteParameter(Guid vmiLocationId, Guid vmiBinId, VmiNoteModel apiParameter)
        {
            this.VmiLocationId = vmiLocationId;
            this.VmiBinId = vmiBinId;
            this.Note = apiParameter.Note;
            this.IncludeOnOrder = apiParameter.IncludeOnOrder;
        }

        public Guid VmiLocationId { get; set; }

        public Guid VmiBinId { get; set; }

        public string Note { get; set; }

        public bool IncludeOnOrder { get; set; }
    }
}
