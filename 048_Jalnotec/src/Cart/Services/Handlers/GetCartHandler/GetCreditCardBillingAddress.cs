/*
 * Recovers a billing address for the cart from its earliest credit card transaction with Result
 * "0" and a non-empty AVS address, but only when the caller asks for it. The AVS address is a
 * pipe-separated string that must have exactly five parts. The AVS zip supplies the postal code.
 * In every other case the result keeps no billing address, and the chain always continues.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    [DependencyName("GetCreditCardBillingAddress")]
    public sealed class GetCreditCardBillingAddress : HandlerBase<GetCartParameter, GetCartResult>
    {
        public override int Order => 2800;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            if (parameter.GetCreditCardBillingAddress)
            {
                PopulateCreditCardBillingAddress(unitOfWork, result);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
 
        private static void PopulateCreditCardBillingAddress(IUnitOfWork unitOfWork, GetCartResult result)
        {
            var creditCardTransaction = unitOfWork.GetRepository<CreditCardTransaction>().GetTable().Where(o => o.CustomerOrderId == result.Cart.Id && o.AvsAddr != string.Empty && o.Result == "0").OrderBy(o => o.TransactionDate).FirstOrDefault();
            // A missing transaction leaves addressArray null, which the next check treats as no
            // address.
            var addressArray = creditCardTransaction?.AvsAddr.Split('|');

            if (addressArray == null || addressArray.Length != 5)
            {
                return;
            }

            // Five parts are not enough: at least one part must pass IsNotBlank, and the zip must
            // as well.
            if (!addressArray.Any(o => o.IsNotBlank()) || !creditCardTransaction.AvsZip.IsNotBlank())
            {
                return;
            }

            // Parts map by position, with state before country. "a|b|c|d|e" gives Address1 a,
            // Address2 b, City c, StateAbbreviation d and CountryAbbreviation e, each trimmed. The
            // zip is used untrimmed.
            result.CreditCardBillingAddress = new CreditCardBillingAddressDto
            {
                Address1 = addressArray[0].Trim(),
                Address2 = addressArray[1].Trim(),
                PostalCode = creditCardTransaction.AvsZip,
                City = addressArray[2].Trim(),
                CountryAbbreviation = addressArray[4].Trim(),
                StateAbbreviation = addressArray[3].Trim()
            };
        }
    }
}
