/*
 * Result for CreateGetVmiNoteResult, wrapping a GetVmiNoteResult that starts null until assigned.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Results
{
    public class CreateGetVmiNoteResultResult : PipeResultBase
    {
        public GetVmiNoteResult GetVmiNoteResult { get; set; }
    }
}
