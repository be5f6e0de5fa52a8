/*
 * Declares the Evo client: DoTransaction sends a request for a given TransactionType, and wallet
 * cards are listed, removed and stored.
 */
namespace Jalnotec.PaymentGateway.Evo.Service
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;

    public interface IEvoClient : IDependency
    {
        Service.ApiModels.Response DoTransaction(Service.ApiModels.Transaction request, TransactionType transactionType);
        
        void OverrideWebsiteSettings(Guid websiteId);
        
        /// <summary>
        /// Listing yields Card items, storing takes one Card, and removal and storage both return
        /// WalletResponse.
        /// </summary>
        IEnumerable<Service.ApiModels.Card> GetWallet(string parameterPaymentProfileId);

        Service.ApiModels.WalletResponse RemoveWallet(string parameterPaymentProfileId);

        Service.ApiModels.WalletResponse StoreWallet(Service.ApiModels.Card wallet);
    }
}
