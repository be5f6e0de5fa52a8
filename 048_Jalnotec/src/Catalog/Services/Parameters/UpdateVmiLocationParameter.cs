/*
 * Copies the id, name, flags and note of an API VmiLocationModel into a location update request.
 */
using System;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Parameters
{
    public class UpdateVmiLocationParameter : ParameterBase
    {
        public Guid VmiLocationId { get; set; }
        public string Name { get; set; }
        public bool UseBins { get; set; }
        public bool IsPrimaryLocation { get; set; }
        /// <summary>
        /// Note has an internal setter, so outside this assembly it can be set only through the
        /// constructor.
        /// </summary>
        public string Note { get; internal set; }

        public UpdateVmiLocationParameter(VmiLocationModel vmiLocationModel)
        {
            VmiLocationId = vmiLocationModel.Id;
            Name = vmiLocationModel.Name;
            UseBins = vmiLocationModel.UseBins;
            IsPrimaryLocation = vmiLocationModel.IsPrimaryLocation;
            Note = vmiLocationModel.Note;
        }
    }
}
