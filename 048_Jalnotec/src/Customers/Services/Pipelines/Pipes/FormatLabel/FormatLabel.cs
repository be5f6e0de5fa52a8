/*
 * Builds the one-line text used to show a customer, as in the bill-to and ship-to results, and
 * stores it in FormatLabelResult.Label.
 */
using System;
using Jalnotec.Common;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;
using Jalnotec.Data.Entities.Extensions;

namespace Jalnotec.Customers.Services.Pipelines.Pipes.FormatLabel
{
    public sealed class FormatLabel : IPipe<FormatLabelParameter, FormatLabelResult>
    {
        private readonly ITranslationLocalizer translationLocalizer;

        public FormatLabel(ITranslationLocalizer translationLocalizer)
        {
            this.translationLocalizer = translationLocalizer;
        }

        public int Order => 100;

        public FormatLabelResult Execute(IUnitOfWork unitOfWork, FormatLabelParameter parameter, FormatLabelResult result)
        {
            var customer = parameter.Customer;
            // Drop-ship customers get a fixed translated label. Others get, in order: the sequence
            // (or the customer number when the sequence is blank or "0"), the full name, each
            // non-blank address line followed by a space, then the city, a comma and the state
            // abbreviation. Example: sequence "0", number "C100", FullName() "Main Office",
            // Address1 "Line1", other lines blank, City "Town", abbreviation "ST" gives "C100 Main
            // Office Line1 Town, ST". With no State, the label ends in "Town, ".
            result.Label = customer.IsDropShip
                           ? this.translationLocalizer.TranslateLabel("Ship to One-Time Address")
                           : $"{(customer.CustomerSequence.IsBlank() || customer.CustomerSequence.Equals("0") ? customer.CustomerNumber : customer.CustomerSequence) } {customer.FullName()} {(customer.Address1.IsBlank() ? string.Empty : customer.Address1 + " ")}{(customer.Address2.IsBlank() ? string.Empty : customer.Address2 + " ")}{(customer.Address3.IsBlank() ? string.Empty : customer.Address3 + " ")}{(customer.Address4.IsBlank() ? string.Empty : customer.Address4 + " ")}{customer.City}, {customer.State?.Abbreviation ?? string.Empty}";

            return result;
        }
    }
}
