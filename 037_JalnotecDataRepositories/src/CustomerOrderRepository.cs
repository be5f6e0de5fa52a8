/*
 * Produces the next order number by inserting a row into a sequence table and reading back the
 * generated number. The SQL differs between SQL Server and the other database. The number is then
 * passed through the prefix provider and formatted after the given prefix.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Data.Repositories
{
    public class CustomerOrderRepository : Repository<CustomerOrder>, ICustomerOrderRepository
    {
        public string GetNextOrderNumber(string orderNumberPrefix, string orderNumberFormat)
        {
            var parameterList = new Collection<IDbDataParameter>
            {
                new SqlParameter("orderNumberPrefix", orderNumberPrefix)
            };

            // The table is emptied before each insert, so only the newly generated number is read
            // back.
            var nextNumber = this.DataProvider.SqlExecuteScalar<decimal>(DbConnectionFactory.IsSqlServer
                ? "DELETE FROM SeqOrderNumber; INSERT INTO SeqOrderNumber (Prefix) VALUES (@orderNumberPrefix); SELECT @@IDENTITY AS Count;"
                : "DELETE FROM SeqOrderNumber; INSERT INTO SeqOrderNumber (Prefix) VALUES (@orderNumberPrefix) RETURNING CAST(SeqOrderNumber AS numeric);", parameterList, 90);
            var prefixedNumber = SequencePrefixProvider.Current.AddPrefixIfNeeded(Convert.ToInt32(nextNumber));
            // For example, prefix "W", format "000000" and a provider result of 42 give "W000042".
            return orderNumberPrefix + prefixedNumber.ToString(orderNumberFormat);
        }
    }
}
