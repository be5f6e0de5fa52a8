/*
 * Declares the token contract a payment gateway uses. Two flags report whether the card and eCheck
 * TokenEx paths are on. The other members build TokenExDto objects with or without a token, read
 * values, hash a request payload, delete tokens, and copy a token into a SubmitTransactionResult.
 * They also prepare an HttpClient, HttpRequestMessage or WCF ClientBase before a call.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Results;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public interface ITokenExUtilities : IDependency
    {
        bool UseTokenExGateway { get; }

        bool UseECheckTokenExGateway { get; }

        void DeleteTokens(IEnumerable<string> tokens);

        /// <summary>
        /// The hash algorithm comes from TokenExHashType and is passed alongside the transaction
        /// URL and payload; the hash is returned as a string.
        /// </summary>
        string GeneratePayloadHash(string transactionUrl, TokenExHashType hashType, string payload);

        TokenExDto GetTokenExDto();

        TokenExDto GetTokenExDto(string token);

        TokenExDto GetECheckTokenExDto();

        TokenExDto GetECheckTokenExDto(string token);

        string GetTokenExValue(string propertyValue, bool isCvv = false);

        string GetECheckTokenExValue(string propertyValue);

        void HandleTokenExHeaderException(Exception ex, StringBuilder exceptionMessageBuilder);

        void SetPciToken(string tokenExToken, SubmitTransactionResult submitTransactionResult);

        /// <summary>
        /// The HttpClient and HttpRequestMessage overloads return a string, while the ClientBase
        /// overload returns void, so only the first two can hand a value back to the caller.
        /// </summary>
        string SetUpTokenExIfNecessary(HttpClient client, string transactionUrl, TransactionType transactionType);

        string SetUpTokenExIfNecessary(HttpRequestMessage message, string transactionUrl, TransactionType transactionType);

        void SetUpTokenExIfNecessary<T>(ClientBase<T> client, TransactionType transactionType)
            where T : class;
    }
}
