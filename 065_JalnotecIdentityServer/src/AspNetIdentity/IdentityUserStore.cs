/*
 * A user store over IdentityDbContext whose name and email lookups match by equality on UserName
 * and Email and load the user through the base class's aggregate loader.
 */
using System.Threading.Tasks;
using Microsoft.AspNet.Identity.EntityFramework;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public class IdentityUserStore : UserStore<IdentityUser, IdentityRole, string, IdentityUserLogin, IdentityUserRole, IdentityUserClaim>
    {
        public IdentityUserStore(IdentityDbContext context) : base(context)
        {
        }

        public override Task<IdentityUser> FindByNameAsync(string userName)
        {
            // The comparison is translated to SQL, so case sensitivity follows the database
            // collation.
            return this.GetUserAggregateAsync(u => u.UserName == userName);
        }
        
        public override Task<IdentityUser> FindByEmailAsync(string email)
        {
            return this.GetUserAggregateAsync(u => u.Email == email);
        }
    }
}
