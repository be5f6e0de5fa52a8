/*
 * Connects the platform's payment gateway calls to a JSON transaction and wallet service reached
 * through IEvoClient. SubmitTransaction first applies any per-website override to both the
 * settings and the client. It then builds either a full card transaction or a reference-only one
 * keyed on an earlier token, sends it, and maps the reply to a result whose Success comes from an
 * "approved" status. Stored profiles are wallets: StorePaymentProfile posts a card and takes a
 * GUID reply as the new id, GetStoredPaymentProfile reads the first wallet returned, and
 * RemoveStoredPaymentProfile checks for a "true" reply.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.Services;
using Jalnotec.PaymentGateway.Evo.Service;
using Jalnotec.PaymentGateway.Evo.Service.ApiModels;

namespace Jalnotec.PaymentGateway.Evo
{
    [DependencyName("Evo")]
    public class PaymentGatewayEvo : PaymentGatewayBase
    {
        /// <summary>
        /// Turns card numbers into the token value sent as Account, and sets the PCI token on each
        /// transaction result.
        /// </summary>
        private readonly ITokenExUtilities tokenExUtilities;
        /// <summary>
        /// Holds the current website's settings. SubmitTransaction switches them per request, and
        /// it also switches the client's copy through OverrideWebsiteSettings, so both read the
        /// same website.
        /// </summary>
        private readonly EvoSettings evoSettings;
        private readonly IEvoClient evoClient;

        public PaymentGatewayEvo(ITokenExUtilities tokenExUtilities, EvoSettings evoSettings, IEvoClient evoClient)
        {
            this.tokenExUtilities = tokenExUtilities;
            this.evoSettings = evoSettings;
            this.evoClient = evoClient;
        }

        /// <summary>
        /// Stored profiles are offered only when the vault setting is on. The wallet methods below
        /// do not check this flag themselves.
        /// </summary>
        public override bool SupportsStoredPaymentProfiles
        {
            get { return evoSettings.UsePaymentVault; }
        }

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            // WebsiteId is nullable. When it is set, the override must come before
            // CreateTransaction, which reads GatewayName, and before the send, which reads the
            // device credentials.
            if (parameter.WebsiteId != null)
            {
                evoSettings.OverrideCurrentWebsite(parameter.WebsiteId);
                evoClient.OverrideWebsiteSettings(parameter.WebsiteId.Value);
            }

            Transaction transaction;
            // Authorization and Sale carry the full card and addresses. Capture, Void and Credit
            // send only the amount, the type and the earlier token. Any other type throws before a
            // request is made.
            switch (parameter.TransactionType)
            {
                case TransactionType.Authorization:
                case TransactionType.Sale:
                    transaction = CreateTransaction(parameter);
                    break;
                case TransactionType.Capture:
                case TransactionType.Void:
                case TransactionType.Credit:
                    transaction = CreateReferencedTransaction(parameter);
                    break;
                default:
                    throw new ArgumentException($"{parameter.TransactionType} transaction type is not supported.");
            }

            var response = evoClient.DoTransaction(transaction, parameter.TransactionType);
            var transactionResult = GetSubmitTransactionResult(response);

            // This runs for failed results too. The null-conditional passes null when no card was
            // given, as with a capture or void that relies only on the earlier token.
            tokenExUtilities.SetPciToken(parameter.CreditCard?.CardNumber, transactionResult);

            return transactionResult;
        }

        /// <summary>
        /// Card, Shipto and Currency stay null, and SerializeRequest drops null members, so the
        /// JSON holds only Amount, Type and ReferenceKey. The results built here put the gateway's
        /// TrxKey into ResponseToken.
        /// </summary>
        private Transaction CreateReferencedTransaction(SubmitTransactionParameter parameter)
        {
            return new Transaction
            {
                Amount = parameter.Amount,
                Type = GetTransactionType(parameter.TransactionType),
                ReferenceKey = parameter.OriginalRequestToken
            };
        }

        /// <summary>
        /// SetupId comes from evoSettings.GatewayName, so this must run after the website override.
        /// ShipToAddress must not be null, because CreateAddress reads its fields directly.
        /// </summary>
        protected Transaction CreateTransaction(SubmitTransactionParameter parameter)
        {
            return new Transaction
                   {
                       Amount = parameter.Amount,
                       Currency = parameter.CurrencyCode,
                       SetupId = evoSettings.GatewayName,
                       Customer = parameter.ErpNumber,
                       Card = CreateCard(parameter),
                       Tender = "CreditCard",
                       Type = GetTransactionType(parameter.TransactionType),
                       Shipto = CreateAddress(parameter.ShipToAddress)
                   };
        }

        /// <summary>
        /// Maps platform types to the gateway's verbs. For example, Authorization becomes "Book"
        /// and Capture becomes "Ship". SubmitTransaction rejects other types first, so this default
        /// is reached only by callers that skip that check.
        /// </summary>
        private string GetTransactionType(TransactionType parameterTransactionType)
        {
            switch (parameterTransactionType)
            {
                case TransactionType.Authorization:
                    return "Book";
                case TransactionType.Sale:
                    return "Sale";
                case TransactionType.Capture:
                    return "Ship";
                case TransactionType.Credit:
                    return "Credit";
                case TransactionType.Void:
                    return "Void";
                default:
                    throw new NotSupportedException($"{parameterTransactionType} is not supported in Evo payment gateway");
            }
        }

        /// <summary>
        /// A non-blank PaymentProfileId selects a saved wallet: only its ID goes out, and the card
        /// and bill-to fields are ignored. Otherwise CreditCard and BillToAddress must both be
        /// non-null.
        /// </summary>
        private Card CreateCard(SubmitTransactionParameter parameter)
        {
            if (parameter.PaymentProfileId.IsNotBlank())
            {
                return new Card
                       {
                           Id = parameter.PaymentProfileId
                       };
            }

            // ExpDate is MMYY. Month 3 and year 2027 give "03" + "27" = "0327". Substring(2) keeps
            // what follows the first two digits, so a year below 10 throws. Account holds the
            // token value, not the raw number.
            return new Card
                   {
                       Tender = "CreditCard",
                       Customer = parameter.ErpNumber,
                       Account = tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber, false),
                       ExpDate = $"{parameter.CreditCard.ExpirationMonth:00}{parameter.CreditCard.ExpirationYear.ToString().Substring(2)}",
                       IsSaveCard = false,
                       CardName = parameter.CreditCard.CardType,
                       Billto = CreateAddress(parameter.BillToAddress),
                       CardHolder = CreateCardHolder(parameter.CreditCard)
                   };
        }

        /// <summary>
        /// Splits at the first space, so "Ana Maria Lopez" gives FirstName "Ana" and LastName
        /// "Maria Lopez". A name with no space fills both parts, and a leading space gives an empty
        /// first name. CardHolderName must not be null.
        /// </summary>
        private CardHolder CreateCardHolder(CreditCardDto creditCard)
        {
            var firstName = creditCard.CardHolderName.IndexOf(' ');
            if (firstName == -1)
            {
                return new CardHolder
                       {
                           FirstName = creditCard.CardHolderName,
                           LastName = creditCard.CardHolderName
                       };
            }

            return new CardHolder
                   {
                       FirstName = creditCard.CardHolderName.Substring(0, firstName),
                       LastName = creditCard.CardHolderName.Substring(firstName + 1)
                   };
        }

        /// <summary>
        /// Copies the fields one to one. Customer and Line3 stay null, so they are left out of the
        /// JSON. A null address throws.
        /// </summary>
        private Address CreateAddress(CreditCardAddressDto address)
        {
            return new Address
            {
                City = address.City,
                Country = address.Country,
                State = address.State,
                Line1 = address.Address1,
                Line2 = address.Address2,
                Zip = address.PostalCode,
                Phone = address.Phone,
                Email = address.Email
            };
        }

        /// <summary>
        /// Success needs a case-insensitive match of Status with "approved", and every other status
        /// gives false. TrxKey fills both ResponseNumber and ResponseToken. A null or empty Message
        /// adds no response message.
        /// </summary>
        private SubmitTransactionResult GetSubmitTransactionResult(Response response)
        {
            var result = new SubmitTransactionResult
            {
                Success = response.Status.EqualsIgnoreCase("approved"),
                ResponseNumber = response.TrxKey,
                ResponseToken = response.TrxKey
            };

            if (!string.IsNullOrEmpty(response.Message))
            {
                result.ResponseMessages.Add(response.Message);
            }

            return result;
        }

        /// <summary>
        /// Only the first card of the returned list is used, and an empty list gives NotFound.
        /// MaskedCardNumber takes the wallet's CardName. The reply's Billto must be present,
        /// because its fields are read without a check.
        /// </summary>
        public override GetStoredPaymentProfileResult GetStoredPaymentProfile(GetStoredPaymentProfileParameter parameter)
        {
            var wallet = evoClient.GetWallet(parameter.PaymentProfileId).FirstOrDefault();
            if (wallet == null)
            {
                return new GetStoredPaymentProfileResult
                       {
                           Success = false,
                           SubCode = SubCode.NotFound
                       };
            }

            return new GetStoredPaymentProfileResult
                   {
                       Success = true,
                       PaymentProfile = new PaymentProfileDto
                                        {
                                            Address1 = wallet.Billto.Line1,
                                            Address2 = wallet.Billto.Line2,
                                            Country = wallet.Billto.Country,
                                            State = wallet.Billto.State,
                                            City = wallet.Billto.City,
                                            PostalCode = wallet.Billto.Zip,
                                            MaskedCardNumber = wallet.CardName,
                                            Expiration = wallet.ExpDate,
                                            PaymentProfileId = parameter.PaymentProfileId
                                        }
                   };
        }

        /// <summary>
        /// Builds the same card as the new-card branch of CreateCard, but uses CustomerNumber in
        /// place of ErpNumber. The same MMYY and name-splitting rules apply, so CreditCard and
        /// BillToAddress must be non-null.
        /// </summary>
        public override StorePaymentProfileResult StorePaymentProfile(StorePaymentProfileParameter parameter)
        {
            var card = new Card
                       {
                           Tender = "CreditCard",
                           Customer = parameter.CustomerNumber,
                           Account = tokenExUtilities.GetTokenExValue(parameter.CreditCard.CardNumber, false),
                           ExpDate = $"{parameter.CreditCard.ExpirationMonth:00}{parameter.CreditCard.ExpirationYear.ToString().Substring(2)}",
                           IsSaveCard = false,
                           CardName = parameter.CreditCard.CardType,
                           Billto = CreateAddress(parameter.BillToAddress),
                           CardHolder = CreateCardHolder(parameter.CreditCard)
                       };
            var result = evoClient.StoreWallet(card);
            // The new wallet id comes back in Result. Any reply that does not parse as a GUID
            // counts as a failure, reported with SubCode NotFound and the gateway's Message.
            if (!Guid.TryParse(result.Result, out var walletId))
            {
                var storePaymentResult = new StorePaymentProfileResult
                                         {
                                             Success = false,
                                             SubCode = SubCode.NotFound
                                         };
                storePaymentResult.ResponseMessages.Add(result.Message);

                return storePaymentResult;
            }

            // Returns the Result string as received, not the parsed Guid, so the id keeps the
            // gateway's formatting.
            return new StorePaymentProfileResult
                   {
                       PaymentProfileId = result.Result,
                       CustomerProfileId = parameter.CustomerProfileId,
                       Success = true
                   };
        }

        public override RemoveStoredPaymentProfileResult RemoveStoredPaymentProfile(RemoveStoredPaymentProfileParameter parameter)
        {
            // Success needs Result to read "true" in any letter case. The gateway message is added
            // only on failure.
            var result = evoClient.RemoveWallet(parameter.PaymentProfileId);
            var removePaymentResult = new RemoveStoredPaymentProfileResult
                                      {
                                          Success = result.Result.EqualsIgnoreCase("true")
                                      };
            if (!removePaymentResult.Success)
            {
                removePaymentResult.ResponseMessages.Add(result.Message);
            }

            return removePaymentResult;
        }
    }
}
