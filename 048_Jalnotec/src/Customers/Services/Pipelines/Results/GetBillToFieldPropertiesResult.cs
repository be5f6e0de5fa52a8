/*
 * Pipeline result listing the bill-to field names that are required and those that are disabled;
 * both collections start null.
 */
namespace Jalnotec.Customers.Services.Pipelines.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Plugins.Pipelines;


    public class GetBillToFieldPropertiesResult : PipeResultBase
    {
        #region Public Properties

        public ICollection<string> RequiredFields { get; set; }

        public ICollection<string> DisabledFields { get; set; }

        #endregion
    }
}
