#pragma warning disable 612
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;

namespace Jalnotec.Customers.Services.Pipelines
{
    /// <summary>
    /// Contains methods for running pipeline blocks related to creating and managing customers.
    /// </summary>
    public interface ICustomerPipeline : ISingletonLifetime, IDependency
    {
        FormatLabelResult FormatLabel(FormatLabelParameter parameter);

        GetNextCustomerNumberResult GetNextCustomerNumber(GetNextCustomerNumberParameter parameter);

        GetNextCustomerSequenceResult GetNextCustomerSequence(GetNextCustomerSequenceParameter parameter);

        SetBillToInitialValuesResult SetBillToInitialValues(SetBillToInitialValuesParameter parameter);

        SetShipToInitialValuesResult SetShipToInitialValues(SetShipToInitialValuesParameter parameter);

        /// <summary>
        /// The doubled Result in these return types comes from the step names CreateGetBillToResult
        /// and CreateGetShipToResult plus the usual Result suffix.
        /// </summary>
        CreateGetBillToResultResult CreateGetBillToResult(CreateGetBillToResultParameter parameter);

        CreateGetShipToResultResult CreateGetShipToResult(CreateGetShipToResultParameter parameter);

        GetBillToFieldPropertiesResult GetBillToFieldProperties(GetBillToFieldPropertiesParameter parameter);

        GetShipToFieldPropertiesResult GetShipToFieldProperties(GetShipToFieldPropertiesParameter parameter);
    }
}
#pragma warning restore  612
