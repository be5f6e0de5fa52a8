/*
 * Runs at Order 700. It commits the pending line deletion, then renumbers the list's remaining
 * lines with one SQL statement chosen for the database in use.
 */
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;

namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListLineHandler
{
  [DependencyName("ReorderWishListLines")]
  public sealed class ReorderWishListLines : HandlerBase<RemoveWishListLineParameter, RemoveWishListLineResult>
  {
    public override int Order => 700;

    public override RemoveWishListLineResult Execute(IUnitOfWork unitOfWork, RemoveWishListLineParameter parameter, RemoveWishListLineResult result)
    {
      // Saving first removes the deleted row from the table before the SQL runs. Otherwise that
      // row would still receive a number and the gap would remain.
      unitOfWork.Save();
      // The list id is bound as a parameter. Its name matches @wishListId in both SQL statements.
      Collection<IDbDataParameter> parameters = new Collection<IDbDataParameter>()
      {
        new SqlParameter("wishListId", parameter.WishListId)
      };
      // Renumbers the remaining lines 1..n in their existing order. For example, sort orders 1, 2,
      // 4, 5 become 1, 2, 3, 4. The command timeout is 90. PostgreSQL updates no CTE: its statement
      // numbers the rows in a subquery.
      unitOfWork.DataProvider.SqlExecuteNonQuery(!DbConnectionFactory.IsSqlServer ? "UPDATE WishListProduct SET SortOrder = n.RowNumber FROM (SELECT Id, ROW_NUMBER() OVER (ORDER BY SortOrder) AS RowNumber FROM WishListProduct WHERE WishListId = @wishListId) n WHERE WishListProduct.Id = n.Id" : "WITH cte AS\r\n                    (\r\n                        SELECT *, ROW_NUMBER() OVER (ORDER BY SortOrder) AS RowNumber\r\n                        FROM WishListProduct\r\n                        WHERE WishListId = @wishListId\r\n                    )\r\n                    UPDATE cte SET SortOrder = RowNumber", parameters, 90, true);
      // The renumbering is already committed when the following handlers run.
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
