/*
 * Holds the XML elements common to every PaywareConnect request: a fixed function and payment
 * type, the credentials, the command, and the amount that subclasses fill in. The settings-based
 * constructor resolves each credential from the per-request override dictionary, passing the
 * configured value as the fallback. It also maps the transaction type to its command string. The
 * parameterless constructor lets XmlSerializer handle the derived request types.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Jalnotec.Core.Plugins.PaymentGateway;

namespace Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models
{
    public class BaseTransaction
    {
        /// <summary>
        /// Property initializers run for both constructors, so every request is sent as a CREDIT
        /// payment of function PAYMENT.
        /// </summary>
        [XmlElement(ElementName = "FUNCTION_TYPE")]
        public string FunctionType { get; set; } = "PAYMENT";

        [XmlElement(ElementName = "PAYMENT_TYPE")]
        public string PaymentType { get; set; } = "CREDIT";

        public BaseTransaction()
        {
        }

        public BaseTransaction(PaywareConnectSettings paywareConnectSettings, TransactionType transactionType, Dictionary<string, string> overridenSettings)
        {
            // Each credential is looked up under its setting name in the overrides, with the
            // configured value passed as the fallback argument.
            var paymentGatewaySettingsOverrideService = new PaymentGatewaySettingsOverrideService(overridenSettings);

            this.ClientId = paymentGatewaySettingsOverrideService.GetOverrideSettingValueIfExists("ClientId", paywareConnectSettings.ClientId);
            this.UserId = paymentGatewaySettingsOverrideService.GetOverrideSettingValueIfExists("UserId", paywareConnectSettings.UserId);
            this.UserPassword = paymentGatewaySettingsOverrideService.GetOverrideSettingValueIfExists("UserPassword", paywareConnectSettings.UserPassword);
            this.Merchantkey = paymentGatewaySettingsOverrideService.GetOverrideSettingValueIfExists("MerchantKey", paywareConnectSettings.MerchantKey);
            this.Command = GetCommandByTransactionType(transactionType);
        }

        [XmlElement(ElementName = "CLIENT_ID")]
        public string ClientId { get; set; }

        [XmlElement(ElementName = "USER_ID")]
        public string UserId { get; set; }

        [XmlElement(ElementName = "USER_PW")]
        public string UserPassword { get; set; }

        [XmlElement(ElementName = "MERCHANTKEY")]
        public string Merchantkey { get; set; }

        [XmlElement(ElementName = "COMMAND")]
        public string Command { get; set; }

        /// <summary>
        /// Left null here and set only by the subclasses' WithAmount; a null string is left out of
        /// the serialized XML.
        /// </summary>
        [XmlElement(ElementName = "TRANS_AMOUNT")]
        public string TransAmount { get; set; }

        /// <summary>
        /// Authorization maps to PRE_AUTH and Capture to COMPLETION; any other value throws, so
        /// building a request for an unsupported type fails in the constructor.
        /// </summary>
        private static string GetCommandByTransactionType(TransactionType transactionType)
        {
            switch (transactionType)
            {
                case TransactionType.Authorization:
                    return "PRE_AUTH";
                case TransactionType.Credit:
                    return "CREDIT";
                case TransactionType.Capture:
                    return "COMPLETION";
                case TransactionType.Void:
                    return "VOID";
                case TransactionType.Sale:
                    return "SALE";
                default:
                    throw new ArgumentException($"{transactionType} transaction type isn't supported.");
            }
        }
    }
}
