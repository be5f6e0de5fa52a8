/*
 * Result of adding a message, holding the entity, its DTO and the recipient profile id.
 */
namespace Jalnotec.Message.Services.Results
{
  using Jalnotec.Core.Services;
  using Jalnotec.Data.Entities;
  using Message = Jalnotec.Message.Services.Dtos.MessageDto;
  using System;

  public class AddMessageResult : ResultBase
  {
    public Jalnotec.Data.Entities.Message MessageObject { get; set; }

    /// <summary>
    /// Message here is the alias for MessageDto.
    /// </summary>
    public Message MessageDto { get; set; }
    public Guid ToUserProfileId { get; set; }
  }
}
