/*
 * Produces the next customer number in one of two ways. With no Prefix and no Format it draws a
 * value from the SeqCustomerNumber table and formats it with the account settings' prefix and
 * format. Otherwise it scans Customer numbers that start with the given prefix and takes the
 * highest numeric remainder plus one. Both paths pass the number through SequencePrefixProvider
 * before formatting, and both return a new result object, not the one passed in.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Customers.Services.Pipelines.Parameters;
using Jalnotec.Customers.Services.Pipelines.Results;

namespace Jalnotec.Customers.Services.Pipelines.Pipes.GetNextCustomerNumber
{
    public sealed class GetNextCustomerNumber : IPipe<GetNextCustomerNumberParameter, GetNextCustomerNumberResult>
    {
        private readonly AccountManagementGeneralSettings accountGeneralSettings;

        public GetNextCustomerNumber(AccountManagementGeneralSettings accountGeneralSettings)
        {
            this.accountGeneralSettings = accountGeneralSettings;
        }

        public int Order => 100;

        public GetNextCustomerNumberResult Execute(IUnitOfWork unitOfWork, GetNextCustomerNumberParameter parameter, GetNextCustomerNumberResult result)
        {
            // Both must be blank to use settings; supplying only one of Prefix or Format sends the
            // call to the scanning branch, which uses them as given.
            if (parameter.Prefix.IsBlank() && parameter.Format.IsBlank())
            {
                var customerNumberPrefix = this.accountGeneralSettings.CustomerNumberPrefix;
                var parms = new Collection<IDbDataParameter>
                               {
                                   new SqlParameter("customerNumberPrefix", customerNumberPrefix)
                               };

                // One command empties the table, inserts a single row and reads back the generated
                // identity. The table therefore holds one row while the identity keeps rising,
                // since DELETE does not reset an identity seed on SQL Server. SQL Server's
                // @@IDENTITY is numeric, hence decimal. The other provider returns the inserted
                // row's SeqCustomerNumber cast to numeric.
                var nextNumberString = unitOfWork.DataProvider.SqlExecuteScalar<decimal>(DbConnectionFactory.IsSqlServer
                    ? "DELETE FROM SeqCustomerNumber; INSERT INTO SeqCustomerNumber (Prefix) VALUES (@customerNumberPrefix); SELECT @@IDENTITY AS Count;"
                    : "DELETE FROM SeqCustomerNumber; INSERT INTO SeqCustomerNumber (Prefix) VALUES (@customerNumberPrefix) RETURNING CAST(SeqCustomerNumber AS numeric);", parms, 90);

                // Convert.ToInt32 throws OverflowException once the drawn value passes the int
                // range.
                var nextNumberInteger = SequencePrefixProvider.Current.AddPrefixIfNeeded(Convert.ToInt32(nextNumberString));
                return new GetNextCustomerNumberResult
                {
                    CustomerNumber = customerNumberPrefix + nextNumberInteger.ToString(this.accountGeneralSettings.CustomerNumberFormat)
                };
            }
            else
            {
                var parms = new Collection<IDbDataParameter>
                               {
                                   new SqlParameter("prefix", parameter.Prefix)
                               };

                // The prefix text is removed from each matching customer number, and only numeric
                // remainders count; ISNULL turns an empty set into 0 + 1. Example: prefix "C" with
                // "C1", "C7" and "CX" gives remainders 1, 7 and X. X is dropped, so the query
                // returns 8. With Format "00000" and AddPrefixIfNeeded leaving 8 unchanged, the
                // number is "C00008".
                var nextNumberInteger = unitOfWork.DataProvider.SqlExecuteScalar<int>("SELECT ISNULL(MAX(CAST(REPLACE(CustomerNumber, @prefix, '') AS INT)),0) + 1 AS Count FROM Customer WITH(NoLock) WHERE CustomerNumber LIKE @prefix + '%' AND ISNUMERIC(REPLACE(CustomerNumber, @prefix, '')) = 1", parms, 90);

                nextNumberInteger = SequencePrefixProvider.Current.AddPrefixIfNeeded(nextNumberInteger);

                return new GetNextCustomerNumberResult
                {
                    CustomerNumber = parameter.Prefix + nextNumberInteger.ToString(parameter.Format)
                };
            }
        }
    }
}
