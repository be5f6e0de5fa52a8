/*
 * Registers AutoMapper maps between message DTOs, update parameters, update results and API models
 * when the app starts, then calls StaticMapper.Apply after every map has been declared.
 */
using Jalnotec.Message.Services.Dtos;
using Jalnotec.Message.Services.Parameters;
using Jalnotec.Message.Services.Results;
using Jalnotec.Message.WebApi.V1.ApiModels;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using AutoMapper;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using System.Web.Http;
using Owin;
using Jalnotec.Core.WebApi.Extensions;
using Mapper = Jalnotec.Core.WebApi.Extensions.StaticMapper;

namespace Jalnotec.Message.WebApi.V1.Mappers
{
    [ExcludeFromCodeCoverage]
    [BootStrapperOrder(99)]
    public class MessagesMapperStartupTask : IStartupTask, IDependency
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Properties is ignored, so it stays unset when a DTO becomes a model.
            Mapper.CreateMap<MessageDto, MessageModel>()
                .ForMember(x => x.Properties, y => y.Ignore());

            // Id fills MessageId, which the names don't match.
            Mapper.CreateMap<MessageModel, UpdateMessageParameter>()
                .ForMember(x => x.MessageId, y => y.MapFrom(x => x.Id));

            // The result's HasRead becomes the model's IsRead.
            Mapper.CreateMap<UpdateMessageResult, MessageModel>()
                .ForMember(x => x.IsRead, y => y.MapFrom(x => x.HasRead));

            // The whole collection fills Messages, with each item mapped by the MessageDto map
            // above.
            Mapper.CreateMap<ICollection<MessageDto>, MessageCollectionModel>()
                .ForMember(x => x.Messages, y => y.MapFrom(message => message));
            // Runs only after all four CreateMap calls.
            StaticMapper.Apply();
        }
    }
}
