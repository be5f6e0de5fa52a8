/*
 * Pipeline result holding the label text produced by FormatLabel.
 */
namespace Jalnotec.Customers.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;


    public class FormatLabelResult : PipeResultBase
    {
        #region Public Properties

        public string Label { get; set; }

        #endregion
    }
}
