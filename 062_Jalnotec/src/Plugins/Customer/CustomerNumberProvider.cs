using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Customer;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;

namespace Jalnotec.Plugins.Customer
{
    public class CustomerNumberProvider : ICustomerNumberProvider, IDependency
    {
        #region Constructors

        public CustomerNumberProvider(IUnitOfWorkFactory unitOfWorkFactory, CustomerDefaultsSettings customerDefaultsSettings)
        {
            // The unit of work is taken once here and reused by every call on this instance.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.CustomerDefaultsSettings = customerDefaultsSettings;
        }

        #endregion

        #region Properties

        protected readonly IUnitOfWork UnitOfWork;
        protected readonly CustomerDefaultsSettings CustomerDefaultsSettings;

        #endregion

        #region Methods

        public virtual string CustomerNumberPrefix
        {
            get { return Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<AccountManagementGeneralSettings>().CustomerNumberPrefix; }
        }

        public virtual string CustomerNumberFormat
        {
            get { return Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<AccountManagementGeneralSettings>().CustomerNumberFormat; }
        }

        public virtual string CustomerSequencePrefix
        {
            get { return CustomerDefaultsSettings.ErpShipToPrefix; }
        }

        public virtual string CustomerSequenceFormat
        {
            get { return CustomerDefaultsSettings.ErpShipToFormat; }
        }

        /// <summary>
        /// This method will use the information provided to get the next customer number in line. If no prefix or format is passed in then the website prefix and format are used to generate the next number in line. This method is used in the SEQCustomerNumber table to track what numbers have been used before. 
        /// </summary>
        /// <param name="prefix">Determines the prefix of the customer number. We typically want customers to be identified by the website they were created from. </param>
        /// <param name="format">Number format for generating the customer number. format: {PROVIDED PREFIX + FORMAT} = 123-10001 </param>
        /// <returns>Returns formatted customer number</returns>
        public virtual string GetNextCustomerNumber(string prefix = "", string format = "")
        {
            int count = 0;
            // The site prefix and format are used only when both arguments are blank; if just one
            // is supplied, the other is used as given.
            if (prefix.IsBlank() && format.IsBlank())
            {
                Collection<IDbDataParameter> parameters = new Collection<IDbDataParameter>
                {
                    new SqlParameter("customerNumberPrefix", this.CustomerNumberPrefix)
                };

                // The table is emptied before each insert, so it holds at most one row; the new
                // row's identity value becomes the number, and @@IDENTITY is read in the same
                // batch so it refers to this insert.
                string commandTextOld = @"DELETE FROM SeqCustomerNumber; INSERT INTO SeqCustomerNumber (Prefix) VALUES (@customerNumberPrefix); SELECT @@IDENTITY AS Count;";
                // @@IDENTITY comes back as a decimal, so it is read as decimal and converted to
                // int.
                count = Convert.ToInt32(this.UnitOfWork.DataProvider.SqlExecuteScalar<decimal>(commandTextOld, parameters, 90));

                // With prefix "123-" and format "00000", a count of 10001 gives "123-10001".
                return this.CustomerNumberPrefix + count.ToString(this.CustomerNumberFormat);
            }

            {
                Collection<IDbDataParameter> parameters = new Collection<IDbDataParameter> { new SqlParameter("prefix", prefix) };

                // Takes the highest number already used after the prefix and adds one, starting at
                // 1 when none match. Only numbers whose remainder after removing the prefix is
                // numeric are counted.
                string commandText = @"SELECT ISNULL(MAX(CAST(REPLACE(CustomerNumber, @prefix, '') AS INT)),0) + 1 AS Count FROM Customer WITH(NoLock) WHERE CustomerNumber LIKE @prefix + '%' AND ISNUMERIC(REPLACE(CustomerNumber, @prefix, '')) = 1";
                count = this.UnitOfWork.DataProvider.SqlExecuteScalar<int>(commandText, parameters, 90);

                return prefix + count.ToString(format);
            }
        }

        /// <summary>
        /// We create a customer sequence automatically when we create an account for a customer. This sequence will correspond to a number in our ERP which is referred to as ShipTo. Most users have a "default" shipping location and therefore are created as 00001 within our system. 
        /// </summary>
        public virtual string GetNextCustomerSequence(string customerNumber)
        {
            Collection<IDbDataParameter> parameters = new Collection<IDbDataParameter> {
                new SqlParameter("customerSequencePrefix", this.CustomerSequencePrefix),
                new SqlParameter("customerNumber", customerNumber)
            };

            // Numbering is kept separately for each customer number, so the first ship-to of an
            // account gets count 1.
            string commandText = $@"SELECT ISNULL(MAX(CAST(REPLACE(CustomerSequence, @customerSequencePrefix,'') AS INT)),0) + 1
                      AS Count
                    FROM Customer
                    WITH(NoLock)
                   WHERE CustomerNumber = @customerNumber
                     AND CustomerSequence LIKE @customerSequencePrefix + '%'
                     AND ISNUMERIC(REPLACE(CustomerSequence, @customerSequencePrefix, '')) = 1";

            int count = this.UnitOfWork.DataProvider.SqlExecuteScalar<int>(commandText, parameters, 90);

            // With a format of "00000", a count of 1 gives the prefix followed by "00001".
            return
                CustomerSequencePrefix +
                count.ToString(CustomerSequenceFormat);
        }

        #endregion
    }
}
