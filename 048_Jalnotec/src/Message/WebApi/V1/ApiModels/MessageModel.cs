/*
 * API shape of one message: get, post and patch return it, and patch also accepts it as its
 * request body.
 */
namespace Jalnotec.Message.WebApi.V1.ApiModels
{
  using System;
  using Jalnotec.Core.WebApi;

  public class MessageModel : BaseModel
  {
    public Guid Id { get; set; }

    public string Body { get; set; }

    public string Subject { get; set; }

    public DateTime DateToDisplay { get; set; }

    public bool IsRead { get; set; }

    public string DisplayName { get; set; }
  }
}
