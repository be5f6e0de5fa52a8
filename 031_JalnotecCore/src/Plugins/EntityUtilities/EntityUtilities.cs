/*
 * Generic base for helpers over any EntityBase type. The constructor takes one unit of work from
 * the factory and keeps it for subclasses.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
	public class EntityUtilities<T> : IEntityUtilities<T> where T : EntityBase
	{
		protected IUnitOfWork UnitOfWork { get; set; }

		public EntityUtilities(IUnitOfWorkFactory unitOfWorkFactory)
		{
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
		}
    }
}
