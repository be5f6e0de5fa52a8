/*
 * Reports a tenant name derived from the configured websites, returned as plain text.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    [DependencyName("Admin:Tenants")]
    public class TenantsController : Controller
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public TenantsController(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
        }

        [HttpGet]
        public ActionResult Tenant()
        {
            var tenant = this.GetTenant();

            return this.Content(tenant);
        }

        /// <summary>
        /// Domain lists are split on commas and semicolons. A website with an entry containing
        /// -integration.jalnotec wins and gives the text before that entry's first hyphen, so
        /// alpha-integration.jalnotec.example yields alpha. Otherwise the oldest active website
        /// with a domain gives its first entry up to the first dot, so shop.alpha.example yields
        /// shop, or the whole entry when it has no dot. With neither, the result is empty.
        /// </summary>
        internal string GetTenant()
        {
            string tenant = string.Empty;
            var websiteRepository = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<Website>();
            // The match ignores case, but only the first such website found is used.
            var defaultWebsite = websiteRepository.GetTableAsNoTracking().FirstOrDefault(o => o.DomainName.ToLower().Contains("-integration.jalnotec"));
            if (defaultWebsite != null)
            {
                var domainName = defaultWebsite.DomainName.Split(',', ';').First(o => o.ToLower().Contains("-integration.jalnotec"));
                tenant = domainName.Substring(0, domainName.IndexOf("-", StringComparison.InvariantCultureIgnoreCase));
            }
            else
            {
                // Find oldest website that is active and has a domain name assigned
                var website = websiteRepository.GetTableAsNoTracking().OrderBy(o => o.CreatedOn).FirstOrDefault(o => o.IsActive && !String.IsNullOrEmpty(o.DomainName));
                if (website != null)
                {
                    var domain = website.DomainName.Split(',', ';').First();
                    var dotPosition = domain.IndexOf(".", StringComparison.InvariantCultureIgnoreCase);

                    // get first part of domain before a .
                    tenant = (dotPosition >= 0) ? domain.Substring(0, dotPosition) : domain;
                }
            }

            return tenant;
        }
    }
}
