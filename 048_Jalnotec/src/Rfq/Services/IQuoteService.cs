/*
 * Declares quote creation, reads, updates and removal, plus reads and updates of single quote
 * lines, resolved through IDependency and marked DependencyInterceptable. Typed settings come
 * through ISettingsService, with GetQuoteSettingsResult as the result.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services
{
    /// <summary>
    /// An implementation of the service that gets and updates RFQ-related info.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IQuoteService : IDependency, ISettingsService<GetQuoteSettingsResult>, ISettingsService
    {
        AddQuoteResult AddQuote(AddQuoteParameter parameter);

        UpdateQuoteResult UpdateQuote(UpdateQuoteParameter parameter);

        RemoveQuoteResult RemoveQuote(RemoveQuoteParameter parameter);

        GetQuoteCollectionResult GetQuoteCollection(GetQuoteCollectionParameter parameter);

        GetQuoteResult GetQuote(GetQuoteParameter parameter);

        /// <summary>
        /// Because of the Obsolete attribute, each call site compiles with a warning. The member
        /// uses the generic AddMessageParameter and AddMessageResult types rather than
        /// quote-specific ones.
        /// </summary>
        [Obsolete("Use MessageService.AddMessage instead")]
        AddMessageResult AddQuoteMessage(AddMessageParameter parameter);

        UpdateQuoteLineResult UpdateQuoteLine(UpdateQuoteLineParameter parameter);

        GetQuoteLineResult GetQuoteLine(GetQuoteLineParameter parameter);
    }
}
