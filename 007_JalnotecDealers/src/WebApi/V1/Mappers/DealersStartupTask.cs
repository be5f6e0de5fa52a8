/*
 * Registers object mappings at startup, from dealer collection request parameters to service
 * parameters and from dealer DTOs to API models, then calls Apply on the static mapper.
 */
using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Dealers.Services.Dtos;
using Jalnotec.Dealers.Services.Parameters;
using Jalnotec.Dealers.WebApi.V1.ApiModels;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;

namespace Jalnotec.Dealers.WebApi.V1.Mappers
{
    [BootStrapperOrder(99)]
    [DependencyName("DealerLocatorStartupTask")]
    [ExcludeFromCodeCoverage]
    public class DealersStartupTask : IStartupTask, IDependency
    {
        [ExcludeFromCodeCoverage]
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            Mapper.CreateMap<DealerCollectionParameter, GetDealerCollectionParameter>();
            Mapper.CreateMap<DealerDto, DealerModel>();
            // Mapper is an alias of StaticMapper, so Apply runs on the same type that received
            // both CreateMap calls above.
            StaticMapper.Apply();
        }
    }
}
