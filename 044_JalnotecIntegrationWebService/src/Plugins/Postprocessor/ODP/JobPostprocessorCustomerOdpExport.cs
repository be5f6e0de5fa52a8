/*
 * Defines the customer export plugin for the ODP export base class. It forwards its settings and
 * connection string provider to that base, names the output odp_businesses, and supplies two
 * queries, one for SQL Server and one for PostgreSQL. Both queries read each Customer row together
 * with the names of its state and country and its currency code, using the same column aliases.
 */
namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.ODP
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Core.Interfaces.Providers;

    /// <summary>
    /// The dependency name is a string key, so changing it changes the name this class is
    /// registered under even if the class name stays the same.
    /// </summary>
    [DependencyName("CustomerOdpExport")]
    public class JobPostprocessorCustomerOdpExport : JobPostprocessorBaseOdpExport
    {
        /// <summary>
        /// Only forwards both dependencies to the base class; this class holds no state of its own.
        /// </summary>
        public JobPostprocessorCustomerOdpExport(OdpIntegrationSettings odpIntegrationSettings, IConnectionStringProvider connectionStringProvider): base(odpIntegrationSettings, connectionStringProvider)
        {}

        /// <summary>
        /// A bare name with no folder or file extension.
        /// </summary>
        protected override string CsvFilePath => "odp_businesses";

        /// <summary>
        /// SQL Server dialect, with bracketed identifiers. The left joins keep customers that have
        /// no state, country or currency, and those columns come back null. There is no WHERE
        /// clause, so every customer is returned, inactive ones included, and is_active carries the
        /// flag.
        /// </summary>
        protected override string GetQuery()
        {
            return @"
SELECT 
    cus.Id as business_id,
    cus.ParentId as business_parent_id,
    cus.CompanyName as name,
    cus.City as city,
    cus.PostalCode as postal_code,
    cus.Phone as phone,
    cus.FirstName as first_name,
    cus.MiddleName as middle_name,
    cus.LastName as last_name,
    cus.Address1 as address_1,
    cus.Address2 as address_2,
    cus.Address3 as address_3,
    cus.Address4 as address_4,
    cus.Fax as fax,
    cus.Email as email,    
    cus.IsBillTo as is_bill_to,
    cus.IsShipTo as is_ship_to,
    cus.IsActive as is_active,
    cus.CompanyName as name,
    cus.VatNumber as vat_number,
    cus.CreatedOn as created_on,
    cus.ModifiedOn as modified_on,
    cur.CurrencyCode as currency_code,
    st.Name as state,
    c.Name as country
      FROM [dbo].[Customer] as cus
      left join [dbo].[State] as st on cus.StateId = st.Id
      left join [dbo].[Country] as c on cus.CountryId = c.Id
      left join [dbo].[Currency] as cur on cus.CurrencyId = cur.Id
";
        }

        /// <summary>
        /// The same rows on PostgreSQL.
        /// </summary>
        protected override string GetPostgreSqlQuery()
        {
            // Returns the same columns, aliases and joins as GetQuery, without the square
            // brackets. The identifiers are unquoted, so PostgreSQL folds them to lower case when
            // it resolves tables and columns.
            return @"
SELECT cus.Id as business_id, cus.ParentId as business_parent_id, cus.CompanyName as name, cus.City as city, cus.PostalCode as postal_code, cus.Phone as phone,
    cus.FirstName as first_name, cus.MiddleName as middle_name, cus.LastName as last_name, cus.Address1 as address_1, cus.Address2 as address_2,
    cus.Address3 as address_3, cus.Address4 as address_4, cus.Fax as fax, cus.Email as email, cus.IsBillTo as is_bill_to, cus.IsShipTo as is_ship_to,
    cus.IsActive as is_active, cus.CompanyName as name, cus.VatNumber as vat_number, cus.CreatedOn as created_on, cus.ModifiedOn as modified_on,
    cur.CurrencyCode as currency_code, st.Name as state, c.Name as country
      FROM dbo.Customer as cus
      left join dbo.State as st on cus.StateId = st.Id
      left join dbo.Country as c on cus.CountryId = c.Id
      left join dbo.Currency as cur on cus.CurrencyId = cur.Id
";
        }
    }
}
