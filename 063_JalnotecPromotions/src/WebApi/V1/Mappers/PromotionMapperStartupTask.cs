using System.Diagnostics.CodeAnalysis;
using AutoMapper;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Promotions.Services.Dtos;
using Jalnotec.Promotions.WebApi.V1.ApiModels;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    /// <summary>
    /// Order 99 sets where this task runs among the other bootstrapper tasks.
    /// </summary>
    [BootStrapperOrder(99)]
    [DependencyName("PromotionMapperStartupTask")]
    public class PromotionMapperStartupTask : IStartupTask, IDependency
    {
        [ExcludeFromCodeCoverage]
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Registers on AutoMapper's static Mapper, so the map exists for the whole app;
            // the DTO's Guid Id is copied into the model's string Id.
            Mapper.CreateMap<PromotionDto, PromotionModel>()
                .ForMember(x => x.Id, y => y.MapFrom(x => x.Id.ToString()));
            StaticMapper.Apply();
        }
    }
}
