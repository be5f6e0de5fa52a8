/*
 * Finds the next customer sequence under one customer number. It picks a prefix: the fixed one for
 * one-time addresses, otherwise the ERP ship-to prefix from customer default settings. It then
 * asks the database for the highest numeric suffix among that customer's sequences with the
 * prefix, plus one. The result is the prefix followed by that count, formatted with the ERP
 * ship-to format.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;

namespace Jalnotec.Customers.Services.Pipelines.Pipes.GetNextCustomerSequence
{
    public sealed class GetNextCustomerSequence : IPipe<GetNextCustomerSequenceParameter, GetNextCustomerSequenceResult>
    {
        /// <summary>
        /// Gives one-time addresses their own numbering series, separate from the configured
        /// prefix.
        /// </summary>
        private const string OneTimeAddressPrefix = "OT-";

        private readonly CustomerDefaultsSettings customerDefaultsSettings;

        public GetNextCustomerSequence(CustomerDefaultsSettings customerDefaultsSettings)
        {
            this.customerDefaultsSettings = customerDefaultsSettings;
        }

        public string CustomerSequencePrefix => this.customerDefaultsSettings.ErpShipToPrefix;

        public string CustomerSequenceFormat => this.customerDefaultsSettings.ErpShipToFormat;

        public int Order => 100;

        public GetNextCustomerSequenceResult Execute(IUnitOfWork unitOfWork, GetNextCustomerSequenceParameter parameter, GetNextCustomerSequenceResult result)
        {
            // The chosen prefix is both the search filter and the start of the returned sequence,
            // so the two always match.
            var prefix = parameter.OneTimeAddress ? OneTimeAddressPrefix : this.CustomerSequencePrefix;
            var parms = new Collection<IDbDataParameter>
                           {
                               new SqlParameter("customerSequencePrefix", prefix),
                               new SqlParameter("customerNumber", parameter.CustomerNumber)
                           };

            // Both SQL variants count only rows with this CustomerNumber, so each customer has its
            // own series. The non-SQL Server form uses || and a digits-only regex; SQL Server uses
            // + and ISNUMERIC. Example: customer "C100", prefix "ST", sequences ST1, ST2 and STX.
            // STX is dropped, the maximum is 2, and the count is 3, which with format "000" gives
            // "ST003". With no matching rows, COALESCE or ISNULL yields 0 + 1 = 1.
            var count = unitOfWork.DataProvider.SqlExecuteScalar<int>(!DbConnectionFactory.IsSqlServer ? @"
                SELECT COALESCE(MAX(CAST(REPLACE(CustomerSequence, @customerSequencePrefix, '') AS INT)), 0) + 1 AS Count
                FROM Customer
                WHERE CustomerNumber = @customerNumber
                    AND CustomerSequence LIKE @customerSequencePrefix || '%'
                    AND REPLACE(CustomerSequence, @customerSequencePrefix, '') ~ '^[0-9]+$'" : @"
                SELECT
                    ISNULL(MAX(CAST(REPLACE(CustomerSequence, @customerSequencePrefix,'') AS INT)),0) + 1 AS Count
                FROM Customer WITH(NoLock)
                WHERE CustomerNumber = @customerNumber
                    AND CustomerSequence LIKE @customerSequencePrefix + '%'
                    AND ISNUMERIC(REPLACE(CustomerSequence, @customerSequencePrefix, '')) = 1", parms, 90);

            return new GetNextCustomerSequenceResult
            {
                CustomerSequence = prefix + count.ToString(this.CustomerSequenceFormat)
            };
        }
    }
}
