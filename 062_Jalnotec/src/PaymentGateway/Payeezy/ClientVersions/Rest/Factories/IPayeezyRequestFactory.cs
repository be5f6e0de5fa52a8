/*
 * Builds the REST PayeezyRequest from a SubmitTransactionParameter and turns amounts and
 * expiration dates into the string forms it uses.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Factories
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Dto;

    public interface IPayeezyRequestFactory : IDependency
    {
        /// <summary>
        /// useTokenExGateway is passed on each call rather than held by the factory.
        /// </summary>
        PayeezyRequest GetRequestFromTransaction(SubmitTransactionParameter parameter, bool useTokenExGateway);

        string ConvertToPayeezyAmountFormat(decimal decimalAmount);

        string CovertToPayeezyExpirationDateFormat(DateTime dateTime);
    }
}
