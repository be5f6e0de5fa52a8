// Stand-in for ASP.NET Identity 2's DataProtectorTokenProvider (Microsoft.AspNet.Identity.Owin, not served):
// a token (password reset, ...) is the time it was made, the user's id, its purpose and the user's security
// stamp, protected by the data protector; it holds for TokenLifespan, for that user and purpose, until the
// stamp changes (a new password changes it).
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Owin.Security.DataProtection;

namespace Microsoft.AspNet.Identity.Owin
{
    public class DataProtectorTokenProvider<TUser> : IUserTokenProvider<TUser, string> where TUser : class, IUser<string>
    {
        public DataProtectorTokenProvider(IDataProtector protector)
        {
            this.Protector = protector;
            this.TokenLifespan = TimeSpan.FromDays(1);
        }

        public IDataProtector Protector { get; }

        public TimeSpan TokenLifespan { get; set; }

        public async Task<string> GenerateAsync(string purpose, UserManager<TUser, string> manager, TUser user)
        {
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(DateTimeOffset.UtcNow.UtcTicks);
                writer.Write(user.Id);
                writer.Write(purpose ?? string.Empty);
                writer.Write(manager.SupportsUserSecurityStamp ? await manager.GetSecurityStampAsync(user.Id) ?? string.Empty : string.Empty);
            }

            return Convert.ToBase64String(this.Protector.Protect(stream.ToArray()));
        }

        public Task NotifyAsync(string token, UserManager<TUser, string> manager, TUser user) => Task.FromResult(0);

        public Task<bool> IsValidProviderForUserAsync(UserManager<TUser, string> manager, TUser user) => Task.FromResult(true);

        public async Task<bool> ValidateAsync(string purpose, string token, UserManager<TUser, string> manager, TUser user)
        {
            try
            {
                using (var reader = new BinaryReader(new MemoryStream(this.Protector.Unprotect(Convert.FromBase64String(token)))))
                {
                    var created = new DateTimeOffset(reader.ReadInt64(), TimeSpan.Zero);
                    if (created + this.TokenLifespan < DateTimeOffset.UtcNow || reader.ReadString() != user.Id || reader.ReadString() != (purpose ?? string.Empty))
                    {
                        return false;
                    }

                    var stamp = reader.ReadString();
                    return !manager.SupportsUserSecurityStamp || stamp == (await manager.GetSecurityStampAsync(user.Id) ?? string.Empty);
                }
            }
            catch (Exception e) when (e is FormatException || e is IOException || e is System.Security.Cryptography.CryptographicException)
            {
                return false;
            }
        }
    }
}
