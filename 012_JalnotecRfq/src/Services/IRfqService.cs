/*
 * Declares the operations for working with quotes: reading quote settings, creating and updating
 * quotes, listing and fetching them, adding messages, and reading or updating single quote lines.
 * Every operation takes one parameter object and returns one result object.
 */
namespace Jalnotec.Rfq.Services
{
    public interface IRfqService : Jalnotec.Core.Interfaces.Dependency.IInterceptable, Jalnotec.Core.Interfaces.Dependency.IDependency
    {
        /// <summary>
        /// The settings parameter and result types come from the Jalnotec.Quote namespace rather
        /// than from this module's Rfq namespace.
        /// </summary>
        Jalnotec.Quote.Services.Results.GetQuoteSettingsResult GetQuoteSettings(Jalnotec.Quote.Services.Parameters.GetQuoteSettingsParameter parameter);

        Jalnotec.Rfq.Services.Results.AddQuoteResult AddQuote(Jalnotec.Rfq.Services.Parameters.AddQuoteParameter parameter);

        Jalnotec.Rfq.Services.Results.UpdateQuoteResult UpdateQuote(Jalnotec.Rfq.Services.Parameters.UpdateQuoteParameter parameter);

        Jalnotec.Rfq.Services.Results.GetQuoteCollectionResult GetQuoteCollection(Jalnotec.Rfq.Services.Parameters.GetQuoteCollectionParameter parameter);

        Jalnotec.Rfq.Services.Results.GetQuoteResult GetQuote(Jalnotec.Rfq.Services.Parameters.GetQuoteParameter parameter);

        /// <summary>
        /// The parameter and result types are named for messages in general, not for quote
        /// messages.
        /// </summary>
        Jalnotec.Rfq.Services.Results.AddMessageResult AddQuoteMessage(Jalnotec.Rfq.Services.Parameters.AddMessageParameter parameter);

        Jalnotec.Rfq.Services.Results.UpdateQuoteLineResult UpdateQuoteLine(Jalnotec.Rfq.Services.Parameters.UpdateQuoteLineParameter parameter);

        Jalnotec.Rfq.Services.Results.GetQuoteLineResult GetQuoteLine(Jalnotec.Rfq.Services.Parameters.GetQuoteLineParameter parameter);
    }
}
