/*
 * Response body for the message list, holding one model per message.
 */
namespace Jalnotec.Message.WebApi.V1.ApiModels
{
  using System.Collections.Generic;
  using Jalnotec.Core.WebApi;

  public class MessageCollectionModel : BaseModel
  {
    public ICollection<MessageModel> Messages { get; set; }
  }
}
