/*
 * Request body for posting a message; AutoMapper copies it to AddMessageParameter by matching
 * property names.
 */
namespace Jalnotec.Message.WebApi.V1.ApiModels
{
  using System;
  using Jalnotec.Core.WebApi;

  public class MessageParameter : BaseParameter
  {
    public Guid? CustomerOrderId { get; set; }

    public Guid? ToUserProfileId { get; set; }

    public string Subject { get; set; }

    public string Message { get; set; }

    public string Process { get; set; }

    public string ToUserProfileName { get; set; }
  }
}
