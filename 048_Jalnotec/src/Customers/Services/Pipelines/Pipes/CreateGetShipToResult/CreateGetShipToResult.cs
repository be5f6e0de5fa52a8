/*
 * Two pipes turn a bill-to and ship-to pair into a GetShipToResult. CreateGetShipToResult asks the
 * customer pipeline's FormatLabel to label the ship-to; if that fails it copies the failure onto
 * the result and returns. Otherwise it stores the label, both customers and whether the ship-to is
 * the user's default customer. CopyCustomPropertiesToResult then copies the ship-to's custom
 * properties onto that GetShipToResult. It relies on running after the first pipe; their Order
 * values are 100 and 200.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Pipelines.Pipes.CreateGetShipToResult
{
    public sealed class CreateGetShipToResult : IPipe<CreateGetShipToResultParameter, CreateGetShipToResultResult>
    {
        private readonly ICustomerPipeline customerPipeline;

        public CreateGetShipToResult(ICustomerPipeline customerPipeline)
        {
            this.customerPipeline = customerPipeline;
        }

        public int Order => 100;

        public CreateGetShipToResultResult Execute(IUnitOfWork unitOfWork, CreateGetShipToResultParameter parameter, CreateGetShipToResultResult result)
        {
            // Only the ship-to is labelled; the bill-to is carried through untouched.
            var formatLabelResult = this.customerPipeline.FormatLabel(new FormatLabelParameter(parameter.ShipTo));

            // A failed label passes its ResultCode, SubCode and Message up, and GetShipToResult is
            // left unset.
            if (formatLabelResult.ResultCode != ResultCode.Success)
            {
                result.ResultCode = formatLabelResult.ResultCode;
                result.SubCode = formatLabelResult.SubCode;
                result.Messages.Add(new ResultMessage { Message = formatLabelResult.Message });

                return result;
            }

            // IsDefault uses the signed-in UserProfileDto, or RememberedUserProfileDto if there is
            // none. It is true only when that profile's DefaultCustomerId equals the ship-to's Id.
            // With neither profile, the null-conditional yields null, which differs from any
            // non-null Id, so the flag is false.
            result.GetShipToResult = new GetShipToResult
                                        {
                                            Label = formatLabelResult.Label,
                                            BillTo = parameter.BillTo,
                                            ShipTo = parameter.ShipTo,
                                            IsDefault = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto)?.DefaultCustomerId == parameter.ShipTo.Id
                                        };

            return result;
        }
    }

    /// <summary>
    /// Reads result.GetShipToResult, which the Order 100 pipe creates, so it must run after that
    /// pipe.
    /// </summary>
    public sealed class CopyCustomPropertiesToResult : IPipe<CreateGetShipToResultParameter, CreateGetShipToResultResult>
    {
        public int Order => 200;

        public CreateGetShipToResultResult Execute(IUnitOfWork unitOfWork, CreateGetShipToResultParameter parameter, CreateGetShipToResultResult result)
        {
            HandlerBase.CopyCustomPropertiesToResult(parameter.ShipTo, result.GetShipToResult, null);

            return result;
        }
    }
}
