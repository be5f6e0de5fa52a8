/*
 * Holds the sequence that SetShipToInitialValues copies into the new ship-to's CustomerSequence.
 */
namespace Jalnotec.Customers.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;


    public class GetNextCustomerSequenceResult : PipeResultBase
    {
        #region Public Properties

        public string CustomerSequence { get; set; }

        #endregion
    }
}
