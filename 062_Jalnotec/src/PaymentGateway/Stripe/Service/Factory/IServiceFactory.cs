/*
 * Resolves a Stripe IService either by name, or by transaction type with overridden gateway
 * settings and a website id that may be null.
 */
namespace Jalnotec.PaymentGateway.Stripe.Service.Factory
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Stripe.Service.Interfaces;

    public interface IServiceFactory : IDependency
    {
        IService GetService(string serviceName);

        IService GetService(TransactionType transactionType, Dictionary<string, string> overridenPaymentGatewaySettings, Guid? websiteId);
    }
}
