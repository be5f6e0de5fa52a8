/*
 * Picks the email for the loaded order's customer from the list the feed gathered, and ends the
 * pipeline when no usable email exists, so no record is built for that order.
 */
namespace Jalnotec.Order.Services.Pipelines.Pipes.CreateHistoricalOrder
{
  using System.Linq;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.Pipelines;
  using Jalnotec.Order.Services.Pipelines.Parameters;
  using Jalnotec.Order.Services.Pipelines.Results;

  public sealed class LoadCustomerEmail : IPipe<CreateHistoricalOrderParameter, CreateHistoricalOrderResult>
  {
    public int Order => 200;

    public CreateHistoricalOrderResult Execute(IUnitOfWork unitOfWork, CreateHistoricalOrderParameter parameter, CreateHistoricalOrderResult result)
    {
      // The match is on customer number. With a null list or no match the result is null. With
      // duplicate numbers the first match wins.
      var customerEmail = parameter.CustomerEmails?.FirstOrDefault(o => o.CustomerNumber == result.Order.CustomerNumber);
      
      if(customerEmail is null)
      {
        result.ExitPipeline = true;
        return result;
      }

      // A user profile email is preferred over the customer's own email.
      result.CustomerEmail = customerEmail.UserEmail.IsBlank()
            ? customerEmail.CustomerEmail
            : customerEmail.UserEmail;

      // If both emails are blank, the order cannot be addressed, so the pipeline exits here.
      if(result.CustomerEmail.IsBlank())
      {
        result.ExitPipeline = true;
      }

      return result;
    }
  }
}
