/*
 * Gives the customer module one entry point per extension pipeline. Each method hands its
 * parameter and a fresh result object to the pipe assembly factory and returns what comes back.
 * The pipes run for a call, such as SetShipToInitialValues, implement IPipe for that same
 * parameter and result pair. The class keeps no state beyond the factory, so one shared instance
 * can serve every caller.
 */
namespace Jalnotec.Customers.Services.Pipelines
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Customers.Services.Pipelines.Parameters;
    using Jalnotec.Customers.Services.Pipelines.Results;


    public sealed class CustomerPipeline : ICustomerPipeline, ISingletonLifetime
    {
        #region Fields

        /// <summary>
        /// The factory is shared by every method, and each call differs only in the parameter and
        /// result types handed to it.
        /// </summary>
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        #endregion

        #region Constructors

        public CustomerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        #endregion

        #region Public Methods

        public FormatLabelResult FormatLabel(FormatLabelParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new FormatLabelResult());
        }

        public GetNextCustomerNumberResult GetNextCustomerNumber(GetNextCustomerNumberParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetNextCustomerNumberResult());
        }

        /// <summary>
        /// The SetShipToInitialValues pipe also calls this method, so a pipe in one pipeline can
        /// start another pipeline through this class.
        /// </summary>
        public GetNextCustomerSequenceResult GetNextCustomerSequence(GetNextCustomerSequenceParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetNextCustomerSequenceResult());
        }

        public SetBillToInitialValuesResult SetBillToInitialValues(SetBillToInitialValuesParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline(parameter, new SetBillToInitialValuesResult());
        }

        public SetShipToInitialValuesResult SetShipToInitialValues(SetShipToInitialValuesParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline(parameter, new SetShipToInitialValuesResult());
        }

        /// <summary>
        /// Result wrappers are named after the service result they carry, which is why
        /// CreateGetBillToResultResult has Result twice.
        /// </summary>
        public CreateGetBillToResultResult CreateGetBillToResult(CreateGetBillToResultParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetBillToResultResult());
        }

        public CreateGetShipToResultResult CreateGetShipToResult(CreateGetShipToResultParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGetShipToResultResult());
        }

        /// <summary>
        /// The field-property pipelines return lists of required and disabled field names for
        /// bill-to and ship-to records.
        /// </summary>
        public GetBillToFieldPropertiesResult GetBillToFieldProperties(GetBillToFieldPropertiesParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetBillToFieldPropertiesResult());
        }

        public GetShipToFieldPropertiesResult GetShipToFieldProperties(GetShipToFieldPropertiesParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetShipToFieldPropertiesResult());
        }
        #endregion
    }
}
