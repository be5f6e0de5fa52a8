/*
 * Adds a message to a quote through the message service and records an audit entry for it. The
 * quote is loaded first and gives the default subject. The recipient is the given user profile or,
 * failing that, the user who started the quote. Errors from the message service end the chain.
 */
namespace Jalnotec.Rfq.Services.Handlers.AddQuoteMessageHandler
{
  using System;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Extensions;
  using Jalnotec.Message.Services;
  using Jalnotec.Rfq.Services.Dtos;
  using Jalnotec.Rfq.Services.Parameters;
  using Jalnotec.Rfq.Services.Results;

  [DependencyName(nameof(AddQuoteMessage))]
  [Obsolete("Use AddMessageHandler instead")]
  public sealed class AddQuoteMessage : HandlerBase<AddMessageParameter, AddMessageResult>
  {
    private readonly IMessageService messageService;

    public AddQuoteMessage(IMessageService messageService)
    {
      this.messageService = messageService;
    }

    public override int Order => 500;

    public override AddMessageResult Execute(
      IUnitOfWork unitOfWork,
      AddMessageParameter parameter,
      AddMessageResult result)
    {
      // The quote is loaded as a CustomerOrder using QuoteId.
      CustomerOrder orderById = unitOfWork.GetRepository<CustomerOrder>().Get(parameter.QuoteId);
      UserProfile userProfile = parameter.ToUserProfile;
      // The recipient given in the parameter takes priority; the initiating user is loaded only
      // when it is null.
      if (userProfile == null && orderById.InitiatedByUserProfileId.HasValue)
      {
        Guid? userProfileId = orderById.InitiatedByUserProfileId;
        userProfile = unitOfWork.GetRepository<UserProfile>().Get(userProfileId.Value);
      }
      // If neither a recipient nor an initiating user exists, an error is returned.
      if (userProfile == null)
        return this.CreateErrorServiceResult<AddMessageResult>(result, Core.Services.SubCode.NotFound, "No recipient was given and the quote has no initiating user.");
      Jalnotec.Message.Services.Results.AddMessageResult addMessageResult = this.messageService.AddMessage(new Jalnotec.Message.Services.Parameters.AddMessageParameter()
      {
        CustomerOrderId = new Guid?(orderById.Id),
        Process = "RFQ",
        Subject = parameter.Subject ?? "Quote " + orderById.OrderNumber + " communication",
        Message = parameter.Message,
        ToUserProfileId = new Guid?(userProfile.Id)
      });
      // A non-zero ResultCode returns the message service's sub-code and message; later handlers
      // do not run.
      if (addMessageResult.ResultCode != 0)
        return this.CreateErrorServiceResult<AddMessageResult>(result, addMessageResult.SubCode, addMessageResult.Message);
      // The audit names the current site user as sender and takes its date from the stored
      // message.
      result.MessageAudit = new RfqMessageDto()
      {
        CreatedDate = addMessageResult.MessageDto.DateToDisplay,
        Body = parameter.Message,
        DisplayName = SiteContext.Current.UserProfileDto.GetDisplayName()
      };
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
