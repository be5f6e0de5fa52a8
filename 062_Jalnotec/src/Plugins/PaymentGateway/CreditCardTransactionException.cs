/*
 * An exception for card-processing failures that logs the detailed message at debug level and
 * shows only a generic, customer-facing text through its Message property.
 */
namespace Jalnotec.Plugins.PaymentGateway
{
    using System;

    using Jalnotec.Model;

    public class CreditCardTransactionException : Exception
    {
        protected string _message;

        public CreditCardTransactionException(string message)
            : this(message, "We are having a problem processing your card, please check your card information and try again.")
        {
        }

        /// <summary>
        /// Subclasses use this constructor to supply their own customer-facing text.
        /// </summary>
        protected CreditCardTransactionException(string message, string defaultMessage)
        {
            this._message = defaultMessage;

            ApplicationLog.Debug("CreditCardException", message);
        }

        /// <summary>
        /// Declared with new rather than override, it returns the default text instead of the
        /// message that was passed in.
        /// </summary>
        public string Message
        {
            get
            {
                return this._message;
            }
        }
    }
}
