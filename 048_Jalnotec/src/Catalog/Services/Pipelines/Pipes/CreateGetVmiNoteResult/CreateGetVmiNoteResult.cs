using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateGetVmiNoteResult
{
    /// <summary>
    /// Written from its callers (the pipeline had no pipe, so every VMI note answered empty): the
    /// note.s result.
    /// </summary>
    public sealed class CreateGetVmiNoteResult : IPipe<CreateGetVmiNoteResultParameter, CreateGetVmiNoteResultResult>
    {
        public int Order => 100;

        public CreateGetVmiNoteResultResult Execute(IUnitOfWork unitOfWork, CreateGetVmiNoteResultParameter parameter, CreateGetVmiNoteResultResult result)
        {
            result.GetVmiNoteResult = new GetVmiNoteResult { VmiNote = parameter.VmiNote };
            return result;
        }
    }
}
