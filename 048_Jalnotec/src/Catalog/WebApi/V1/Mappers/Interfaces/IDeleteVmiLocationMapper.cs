/*
 * Fixes IWebApiMapper to a single Guid, the VMI location removal parameter and result, and
 * VmiLocationModel, declaring nothing further.
 */
using System;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces
{
    public interface IDeleteVmiLocationMapper : IWebApiMapper<Guid, RemoveVmiLocationParameter, RemoveVmiLocationResult, VmiLocationModel>
    {
    }
}
