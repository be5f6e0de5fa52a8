/*
 * Registers AutoMapper maps between message DTOs, API models and service parameters and results;
 * any member not configured here maps by matching name.
 */
namespace Jalnotec.Message.WebApi.V1.Mappers
{
  using Jalnotec.Message.Services.Parameters;
  using Jalnotec.Message.Services.Results;
  using Jalnotec.Message.Services.Dtos;
  using Jalnotec.Message.WebApi.V1.ApiModels;
  using AutoMapper;
  using System.Collections.Generic;

  public class MessagesMapperProfile : Profile
  {
    public MessagesMapperProfile()
    {
      // The model's Properties member is left unset by this map.
      CreateMap<MessageDto, MessageModel>()
        .ForMember(x => x.Properties, y => y.Ignore());
      CreateMap<MessageModel, UpdateMessageParameter>()
        .ForMember(x => x.MessageId, y => y.MapFrom(x => x.Id));
      // Names differ between the result and the model, so MessageId feeds Id and HasRead feeds
      // IsRead.
      CreateMap<UpdateMessageResult, MessageModel>()
        .ForMember(x => x.Id, y => y.MapFrom(x => x.MessageId))
        .ForMember(x => x.IsRead, y => y.MapFrom(x => x.HasRead));
      CreateMap<ICollection<MessageDto>, MessageCollectionModel>()
        .ForMember(x => x.Messages, y => y.MapFrom(message => message));
      CreateMap<MessageParameter, AddMessageParameter>();
    }
  }
}
