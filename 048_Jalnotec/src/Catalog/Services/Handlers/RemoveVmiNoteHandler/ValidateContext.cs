/*
 * Removing one note from a VMI bin runs through handlers with Order 500 to 800 over a shared
 * result. After the VMI setting check, GetVmiBin loads the bin into result.VmiBin. GetVmiNote then
 * finds the note among that bin's VmiNotes and stores it in result.VmiNote. RemoveVmiNote deletes
 * the note through the unit of work's VmiNote repository. Because the note is looked up inside the
 * bin, a note id that belongs to another bin is reported as not found.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiNoteHandler
{
  [DependencyName("ValidateContext")]
  public sealed class ValidateContext : HandlerBase<RemoveVmiNoteParameter, RemoveVmiNoteResult>
  {
    private readonly OrderManagementGeneralSettings _settings;

    public ValidateContext(OrderManagementGeneralSettings orderManagementSettings)
    {
      this._settings = orderManagementSettings;
    }

    public override int Order
    {
      get { return 500; }
    }

    public override RemoveVmiNoteResult Execute(IUnitOfWork unitOfWork, RemoveVmiNoteParameter parameter, RemoveVmiNoteResult result)
    {
      if (!this._settings.EnableVmi)
      {
        return this.CreateErrorServiceResult<RemoveVmiNoteResult>(result, SubCode.Unchanged, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }

	[DependencyName("GetVmiBin")]
	public sealed class GetVmiBin : HandlerBase<RemoveVmiNoteParameter, RemoveVmiNoteResult>
	{
		private IVmiBinService vmiBinService;
		public GetVmiBin(IVmiBinService vmiBinService)
		{
			this.vmiBinService = vmiBinService;
		}

		public override int Order
		{
			get { return 600; }
		}

		public override RemoveVmiNoteResult Execute(IUnitOfWork unitOfWork, RemoveVmiNoteParameter parameter, RemoveVmiNoteResult result)
			{
			var getVmiBinResult = vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
			if (getVmiBinResult.ResultCode != ResultCode.Success)
			{
				return this.CreateErrorServiceResult<RemoveVmiNoteResult>(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
			}

			// GetVmiNote reads result.VmiBin.VmiNotes next, so this step has to leave a bin here
			// on success.
			result.VmiBin = getVmiBinResult.VmiBin;

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("GetVmiNote")]
	public sealed class GetVmiNote : HandlerBase<RemoveVmiNoteParameter, RemoveVmiNoteResult>
	{
		public override int Order
		{
			get { return 700; }
		}

		public override RemoveVmiNoteResult Execute(IUnitOfWork unitOfWork, RemoveVmiNoteParameter parameter, RemoveVmiNoteResult result)
		{
			// FirstOrDefault returns null when no note in the bin has parameter.VmiNoteId, and the
			// next check turns that into InvalidArgument.
			result.VmiNote = result.VmiBin.VmiNotes.FirstOrDefault(o => o.Id == parameter.VmiNoteId);
			if (result.VmiNote == null)
			{
				return this.CreateErrorServiceResult<RemoveVmiNoteResult>(result, SubCode.InvalidArgument, MessageProvider.Current.Vmi_VmiNoteNotFound);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}

	[DependencyName("RemoveVmiNote")]
	public sealed class RemoveVmiNote : HandlerBase<RemoveVmiNoteParameter, RemoveVmiNoteResult>
	{
		public override int Order
		{
			get { return 800; }
		}

		public override RemoveVmiNoteResult Execute(IUnitOfWork unitOfWork, RemoveVmiNoteParameter parameter, RemoveVmiNoteResult result)
		{
			// Delete goes through the repository of the same unitOfWork passed along the chain,
			// and the chain continues afterwards. This handler does not commit.
			unitOfWork.GetRepository<VmiNote>().Delete(result.VmiNote);
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
