/*
 * Keeps one process-wide client list behind a lock. Reads copy it to an array under the lock and
 * work on the copy; insert, update and delete change it in place under the same lock. Admin reads
 * turn each client into a DTO through ToDto, and writes copy DTO values onto a client through
 * Apply. Every operation finishes synchronously and returns a completed task whose message is
 * dropped on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IdentityServer3.Core.Models;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Security;

namespace Jalnotec.IdentityServer
{
    /// <summary>
    /// The token server's clients, which the admin's SsoClients set lists and changes: the program's own
    /// (Clients.Get()) and those added through the admin. IdentityServerStartupTask hands them to the token
    /// server, which reads them at each request, so a change counts at once. They are kept in memory, as the
    /// token server's in-memory client store keeps its clients, and start anew with the site.
    /// </summary>
    public class SsoClientRepository : ISsoClientRepository
    {
        /// <summary>
        /// Static, so every repository instance shares one list; the list also serves as the lock
        /// for all reads and writes.
        /// </summary>
        private static readonly List<Client> ClientList = Clients.Get();

        /// <summary>The clients as they are at each enumeration.</summary>
        public static IEnumerable<Client> TokenServerClients()
        {
            Client[] clients;
            lock (ClientList)
            {
                // Copying under the lock lets callers enumerate without holding it, and an insert
                // or delete during enumeration cannot break the loop. The array holds the same
                // client objects, so an update made through Apply shows through.
                clients = ClientList.ToArray();
            }

            foreach (var client in clients)
            {
                yield return client;
            }
        }

        public IQueryable<SsoClientDto> GetTable()
        {
            // Materialized to a list so that queries run over a fixed snapshot and do not re-read
            // the live list.
            return TokenServerClients().Select(ToDto).ToList().AsQueryable();
        }

        public SsoClientDto Get(string clientId)
        {
            // Builds the whole DTO table to find one client; ids compare with case-sensitive
            // string equality, and an unknown id gives null.
            return this.GetTable().FirstOrDefault(o => o.ClientId == clientId);
        }

        public Task<SsoClientResult> InsertAsync(SsoClientDto ssoClientDto)
        {
            if (ssoClientDto.ClientId.IsBlank())
            {
                return Result(false, "A client needs a client id.");
            }

            // The new client is built and filled outside the lock. Only the duplicate check and
            // the add need the lock, and doing both under one lock stops two inserts of the same
            // id from both succeeding.
            var client = new Client { ClientId = ssoClientDto.ClientId };
            Apply(ssoClientDto, client);
            lock (ClientList)
            {
                if (ClientList.Any(o => o.ClientId == ssoClientDto.ClientId))
                {
                    return Result(false, $"A client with the id {ssoClientDto.ClientId} already exists.");
                }

                ClientList.Add(client);
            }

            return Result(true);
        }

        public Task<SsoClientResult> UpdateAsync(SsoClientDto ssoClientDto)
        {
            lock (ClientList)
            {
                // Apply runs inside the lock so that an insert or delete cannot interleave with
                // it; the client's id itself is never changed.
                var client = ClientList.FirstOrDefault(o => o.ClientId == ssoClientDto.ClientId);
                if (client == null)
                {
                    return Result(false, $"There is no client with the id {ssoClientDto.ClientId}.");
                }

                Apply(ssoClientDto, client);
            }

            return Result(true);
        }

        public Task<SsoClientResult> DeleteAsync(SsoClientDto ssoClientDto)
        {
            lock (ClientList)
            {
                // Removes every client with the id; when at least one is removed, Result drops the
                // not-found message.
                return Result(ClientList.RemoveAll(o => o.ClientId == ssoClientDto.ClientId) > 0, $"There is no client with the id {ssoClientDto.ClientId}.");
            }
        }

        private static SsoClientDto ToDto(Client client)
        {
            return new SsoClientDto
            {
                ClientId = client.ClientId,
                ClientName = client.ClientName,
                Enabled = client.Enabled,
                Flow = (int)client.Flow,
                HasClientSecret = client.ClientSecrets.Any(),
                AllowRefreshTokens = client.AllowedScopes.Contains(StandardScopes.OfflineAccess.Name),
                RedirectUris = string.Join(",", client.RedirectUris),
                AccessTokenLifetime = client.AccessTokenLifetime,
                IdentityTokenLifetime = client.IdentityTokenLifetime,
                AuthorizationCodeLifetime = client.AuthorizationCodeLifetime,
                AbsoluteRefreshTokenLifetime = client.AbsoluteRefreshTokenLifetime,
                SlidingRefreshTokenLifetime = client.SlidingRefreshTokenLifetime
            };
        }

        /// <summary>
        /// Takes the screen's values; a secret only when one is given (it is kept hashed), a lifetime only when
        /// it is more than 0. Refresh tokens are allowed by the offline access scope.
        /// </summary>
        private static void Apply(SsoClientDto ssoClientDto, Client client)
        {
            client.ClientName = ssoClientDto.ClientName;
            client.Enabled = ssoClientDto.Enabled;
            client.Flow = (Flows)ssoClientDto.Flow;
            if (!ssoClientDto.ClientSecret.IsBlank())
            {
                // A new secret replaces all earlier secrets; a blank one leaves the existing
                // secrets, so an edit can keep the secret without resending it.
                client.ClientSecrets = new List<Secret> { new Secret(ssoClientDto.ClientSecret.Sha256()) };
            }

            client.RedirectUris = (ssoClientDto.RedirectUris ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Trim()).ToList();
            // Removing first and adding back only when asked means repeated edits do not add the
            // scope twice, and unchecking the option takes it away.
            client.AllowedScopes.Remove(StandardScopes.OfflineAccess.Name);
            if (ssoClientDto.AllowRefreshTokens)
            {
                client.AllowedScopes.Add(StandardScopes.OfflineAccess.Name);
            }

            // A value of 0 or less keeps what the client already has, so a new client saved with 0
            // keeps Client's own default lifetime.
            client.AccessTokenLifetime = ssoClientDto.AccessTokenLifetime > 0 ? ssoClientDto.AccessTokenLifetime : client.AccessTokenLifetime;
            client.IdentityTokenLifetime = ssoClientDto.IdentityTokenLifetime > 0 ? ssoClientDto.IdentityTokenLifetime : client.IdentityTokenLifetime;
            client.AuthorizationCodeLifetime = ssoClientDto.AuthorizationCodeLifetime > 0 ? ssoClientDto.AuthorizationCodeLifetime : client.AuthorizationCodeLifetime;
            client.AbsoluteRefreshTokenLifetime = ssoClientDto.AbsoluteRefreshTokenLifetime > 0 ? ssoClientDto.AbsoluteRefreshTokenLifetime : client.AbsoluteRefreshTokenLifetime;
            client.SlidingRefreshTokenLifetime = ssoClientDto.SlidingRefreshTokenLifetime > 0 ? ssoClientDto.SlidingRefreshTokenLifetime : client.SlidingRefreshTokenLifetime;
        }

        private static Task<SsoClientResult> Result(bool success, string message = null)
        {
            // Success always carries a null message; the message is kept only on failure.
            return Task.FromResult(new SsoClientResult { Success = success, Message = success ? null : message });
        }
    }
}
