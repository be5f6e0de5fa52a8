/*
 * Carries the get-invoice output and the state passed between handlers: the invoice history, line
 * results, currency, and the real-time job definition, parameters, job and DataSet.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Invoice.Services.Results
{
    public class GetInvoiceResult : ResultBase
    {
        public GetInvoiceResult()
        {
            this.GetInvoiceLineResults = new Collection<GetInvoiceLineResult>();
        }

        public InvoiceHistory InvoiceHistory { get; set; }

        public ICollection<GetInvoiceLineResult> GetInvoiceLineResults { get; set; }

        public string MicroSite { get; set; }

        /// <summary>
        /// GetSettings copies this from the settings, and together with a null InvoiceHistory it
        /// turns on the real-time handlers.
        /// </summary>
        public bool IsRealTime { get; set; }

        /// <summary>
        /// Starts empty, and GetRealTimeJobDefinition appends every step parameter here.
        /// </summary>
        public Collection<JobDefinitionStepParameter> RealTimeJobParameters { get; set; } = new Collection<JobDefinitionStepParameter>();

        public Currency Currency { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public DataSet RealTimeDataSet { get; set; }

        public string ShipViaDescription { get; set; }

        public JobDefinition JobDefinition { get; set; }
    }
}
