/*
 * Fetches one VMI note by running the note collection service with the location, bin and note ids
 * from the parameter, and taking the first note it returns. A failed collection call passes its
 * sub-code and message through, and an empty collection becomes NotFound.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System;
using System.Linq;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteHandler
{
    [DependencyName("GetVmiNote")]
    public sealed class GetVmiNote : HandlerBase<GetVmiNoteParameter, GetVmiNoteResult>
    {
        /// <summary>
        /// The note service used to run the collection lookup.
        /// </summary>
        IVmiNoteService _vmiCountService;
        public GetVmiNote(IVmiNoteService vmiCountService)
        {
            _vmiCountService = vmiCountService;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetVmiNoteResult Execute(IUnitOfWork unitOfWork, GetVmiNoteParameter parameter, GetVmiNoteResult result)
        {
            var vmiNotesResults = _vmiCountService.GetVmiNoteCollection(new GetVmiNoteCollectionParameter(new VmiNoteCollectionParameter
            {
                VmiLocationId = parameter.VmiLocationId,
                VmiBinId = parameter.VmiBinId,
                VmiNoteId = parameter.VmiNoteId
            }));

            if (vmiNotesResults.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, vmiNotesResults.SubCode, vmiNotesResults.Message);
            }

            if (vmiNotesResults.GetVmiNoteResults.Count <= 0)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiNoteNotFound);
            }

            // With several entries, only the first is used. Only its VmiNote is copied to the
            // result, and the item result's other fields are dropped.
            result.VmiNote = vmiNotesResults.GetVmiNoteResults.First().VmiNote;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

    }
}
