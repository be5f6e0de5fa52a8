/*
 * Builds the SOAP v11 PayeezyRequest, a type distinct from the REST one, from a
 * SubmitTransactionParameter.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Factories
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Soap.v11.Dto;

    public interface IPayeezyRequestFactory : IDependency
    {
        PayeezyRequest GetRequestFromTransaction(SubmitTransactionParameter parameter, bool useTokenExGateway);

        /// <summary>
        /// Unlike the REST factory, there is no amount formatter here, only the expiration date
        /// one.
        /// </summary>
        string CovertToPayeezyExpirationDateFormat(DateTime dateTime);
    }
}
