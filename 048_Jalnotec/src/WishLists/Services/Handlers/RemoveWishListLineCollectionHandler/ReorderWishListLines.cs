/*
 * Renumbers the SortOrder of the lines left on a wish list after removal. It first saves the unit
 * of work, then runs one raw UPDATE whose dialect depends on whether the connection is SQL Server.
 * Both statements number the list's rows by their current SortOrder with ROW_NUMBER and write that
 * number back, limited to the wishListId parameter. Lines that share a SortOrder get distinct
 * numbers, in an order the database picks.
 */
namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListLineCollectionHandler
{
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(ReorderWishListLines))]
    public sealed class ReorderWishListLines : HandlerBase<RemoveWishListLineCollectionParameter, RemoveWishListLineCollectionResult>
    {
        public override int Order =>
            700;

        public override RemoveWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, RemoveWishListLineCollectionParameter parameter, RemoveWishListLineCollectionResult result)
        {
            // Saving first writes the pending line deletions to the database, so the renumbering
            // counts only the surviving rows; without it, the deleted lines would still take up
            // numbers.
            unitOfWork.Save();

            // The list id is bound as a parameter rather than placed into the SQL text.
            var sqlParameters = new Collection<IDbDataParameter>
            {
                new SqlParameter("wishListId", parameter.WishListId),
            };

            // Example: if the remaining sort orders are 1, 3 and 7, they become 1, 2 and 3, and
            // their relative order is kept.
            // PostgreSQL updates no CTE: its statement numbers the rows in a subquery.
            unitOfWork.DataProvider.SqlExecuteNonQuery(
                !DbConnectionFactory.IsSqlServer ? "UPDATE WishListProduct SET SortOrder = n.RowNumber FROM (SELECT Id, ROW_NUMBER() OVER (ORDER BY SortOrder) AS RowNumber FROM WishListProduct WHERE WishListId = @wishListId) n WHERE WishListProduct.Id = n.Id" : @"WITH cte AS
                    (
                        SELECT *, ROW_NUMBER() OVER (ORDER BY SortOrder) AS RowNumber
                        FROM WishListProduct
                        WHERE WishListId = @wishListId
                    )
                    UPDATE cte SET SortOrder = RowNumber",
                sqlParameters,
                90,
                true);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
