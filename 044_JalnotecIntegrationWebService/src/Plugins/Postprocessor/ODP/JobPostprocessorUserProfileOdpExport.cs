/*
 * Hands the base class the name "odp_customers" and a SQL Server and a PostgreSQL query that list
 * every user profile with its id, user name, first and last name, phone, email and role names.
 * Profiles are matched to accounts by user name. The class is tagged with the dependency name
 * UserProfileOdpExport.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.ODP
{
    [DependencyName("UserProfileOdpExport")]

    public class JobPostprocessorUserProfileOdpExport : JobPostprocessorBaseOdpExport
    {
        public JobPostprocessorUserProfileOdpExport(OdpIntegrationSettings odpIntegrationSettings, IConnectionStringProvider connectionStringProvider) : base(odpIntegrationSettings, connectionStringProvider)
        {
        }

        protected override string CsvFilePath => "odp_customers";

        protected override string GetQuery()
        {
            // Grouping collapses the role joins to one row per profile and matched account id. A
            // subquery rebuilds the role list: FOR XML PATH joins the names, each prefixed with
            // quote, comma, space, quote, and STUFF drops the first three characters. Brackets
            // then close the list, so roles Admin and Buyer give ["Admin", "Buyer"]. TYPE with
            // value keeps characters such as & unescaped. A profile with no roles gets null.
            return @"
SELECT
   up.Id as customer_id,
   up.Id as b2b_customer_id,
   up.UserName as name,
   up.UserName as b2b_customer_name,
   up.FirstName as first_name,
   up.LastName as last_name,
   up.Phone as phone,
   up.Email as email,
   CASE WHEN COUNT(ar.Name) = 0 THEN NULL 
        ELSE '[' + STUFF(
            (SELECT '"", ""' + ar2.Name
             FROM AspNetUserRoles aur2
             JOIN AspNetRoles ar2 ON ar2.Id = aur2.RoleId
             WHERE aur2.UserId = au.Id
             FOR XML PATH(''), TYPE
            ).value('.', 'NVARCHAR(MAX)')
            , 1, 3, '') + '""]'
        END as user_roles
    FROM [dbo].[UserProfile] as up
    LEFT JOIN AspNetUsers au ON au.UserName = up.UserName
    LEFT JOIN AspNetUserRoles aur ON au.Id = aur.UserId
    LEFT JOIN AspNetRoles ar ON ar.Id = aur.RoleId
    GROUP BY up.Id, up.UserName, up.FirstName, up.LastName, up.Phone, up.Email, au.Id
";
        }

        /// <summary>
        /// The same rows on PostgreSQL.
        /// </summary>
        protected override string GetPostgreSqlQuery()
        {
            // string_agg with the same separator builds the same bracketed list directly between
            // the opening and closing quotes.
            return @"
SELECT up.Id as customer_id, up.Id as b2b_customer_id, up.UserName as name, up.UserName as b2b_customer_name, up.FirstName as first_name,
   up.LastName as last_name, up.Phone as phone, up.Email as email,
   CASE WHEN COUNT(ar.Name) = 0 THEN NULL
        ELSE '[""' || (SELECT string_agg(ar2.Name, '"", ""') FROM AspNetUserRoles aur2 JOIN AspNetRoles ar2 ON ar2.Id = aur2.RoleId WHERE aur2.UserId = au.Id) || '""]'
   END as user_roles
    FROM dbo.UserProfile as up
    LEFT JOIN AspNetUsers au ON au.UserName = up.UserName
    LEFT JOIN AspNetUserRoles aur ON au.Id = aur.UserId
    LEFT JOIN AspNetRoles ar ON ar.Id = aur.RoleId
    GROUP BY up.Id, up.UserName, up.FirstName, up.LastName, up.Phone, up.Email, au.Id
";
        }
    }
}
