// Stand-in for Katana's data protection (Microsoft.Owin.Security, not served; it needs the unserved Owin):
// the protector that ASP.NET Identity's token provider takes, here over System.Web's machine key (DPAPI is
// Windows'), bound to the application's name and the purposes.
using System.Linq;
using System.Web.Security;

namespace Microsoft.Owin.Security.DataProtection
{
    public interface IDataProtector
    {
        byte[] Protect(byte[] userData);

        byte[] Unprotect(byte[] protectedData);
    }

    public interface IDataProtectionProvider
    {
        IDataProtector Create(params string[] purposes);
    }

    public class DpapiDataProtectionProvider : IDataProtectionProvider
    {
        private readonly string appName;

        public DpapiDataProtectionProvider(string appName)
        {
            this.appName = appName;
        }

        public IDataProtector Create(params string[] purposes) => new MachineKeyDataProtector(new[] { this.appName }.Concat(purposes).ToArray());

        private sealed class MachineKeyDataProtector : IDataProtector
        {
            private readonly string[] purposes;

            public MachineKeyDataProtector(string[] purposes)
            {
                this.purposes = purposes;
            }

            public byte[] Protect(byte[] userData) => MachineKey.Protect(userData, this.purposes);

            public byte[] Unprotect(byte[] protectedData) => MachineKey.Unprotect(protectedData, this.purposes);
        }
    }
}
