/*
 * Finds the default salesperson: the salesperson number stored in the customer defaults settings
 * is matched against salesperson records. The record's sales manager is loaded with it, which the
 * quote access check relies on.
 */
namespace Jalnotec.Plugins.EntityUtilities
{
  using System.Linq;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Extensions;
  
  public class SalespersonUtilities : EntityUtilities<Salesperson>, ISalespersonUtilities
  {
    protected readonly CustomerDefaultsSettings CustomerDefaultsSettings;
    
    public SalespersonUtilities(IUnitOfWorkFactory unitOfWorkFactory, CustomerDefaultsSettings customerDefaultsSettings)
      : base(unitOfWorkFactory) => this.CustomerDefaultsSettings = customerDefaultsSettings;
    
    public virtual Salesperson GetDefaultSalesperson()
    {
      var defaultSalespersonNumber = this.CustomerDefaultsSettings.Salesman;
      // This returns null when no record has that number, and only the first match is used if
      // several share it.
      return this.UnitOfWork.GetRepository<Salesperson>()
        .GetTable()
        .Include(m => m.SalesManager)
        .FirstOrDefault(s => s.SalespersonNumber.Equals(defaultSalespersonNumber));
    }
  }
}
