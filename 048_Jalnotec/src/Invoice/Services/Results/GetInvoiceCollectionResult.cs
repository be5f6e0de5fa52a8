/*
 * Holds the output of a paged invoice search along with the state for a real-time fetch: job
 * parameters, the integration job, its DataSet, the job definition and a query over invoice
 * histories. Both result collections and the parameter list start empty, so code can add to them
 * without null checks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Invoice.Services.Results
{
    public class GetInvoiceCollectionResult : PagingResultBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetInvoiceCollectionResult" /> class.
        /// </summary>
        public GetInvoiceCollectionResult()
        {
            this.InvoiceHistoryCollection = new Collection<InvoiceHistory> { };
        }

        public ICollection<GetInvoiceResult> GetInvoiceResults { get; set; } =
            new Collection<GetInvoiceResult>();

        public ICollection<InvoiceHistory> InvoiceHistoryCollection { get; set; }

        [Obsolete("Use OrderSettings.ShowWebOrderNumber instead.")]
        public bool ShowErpOrderNumber { get; set; }

        public bool IsRealTime { get; set; }

        public Collection<JobDefinitionStepParameter> RealTimeJobParameters { get; set; } = new Collection<JobDefinitionStepParameter>();

        public IntegrationJob IntegrationJob { get; set; }

        public DataSet RealTimeDataSet { get; set; }

        /// <summary>
        /// As an IQueryable, this query does not run until it is enumerated.
        /// </summary>
        public IQueryable<InvoiceHistory> InvoicesQuery { get; set; }

        public JobDefinition JobDefinition { get; set; }
    }
}
