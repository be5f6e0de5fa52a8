/*
 * Keeps user profile records and the authentication service's user and role store in step, and
 * decides who may request or view quotes and use a website. Role changes update the caller's
 * in-memory role list first. The audit log and the service are touched only when the stored
 * membership really changes. Quote checks use the site context, the RFQ settings and the default
 * salesperson, which is held both on this instance and in the cache manager.
 */
namespace Jalnotec.Plugins.EntityUtilities
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Plugins.Caching;
  using Jalnotec.Core.Interfaces.Plugins.Security;
  using Jalnotec.Core.Interfaces.Providers;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
  using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
  using Jalnotec.Data.Entities;
  using Jalnotec.Data.Entities.Dtos;
  using Jalnotec.Data.Entities.Dtos.Interfaces;
  using Jalnotec.Data.Repositories.Interfaces;

  public class UserProfileUtilities : EntityUtilities<UserProfile>, IUserProfileUtilities
  {
    protected readonly IAuthenticationService AuthenticationService;
    protected readonly ICacheManager CacheManager;
    protected readonly RfqSettings RfqSettings;
    protected readonly SecuritySettings SecuritySettings;
    protected readonly ISalespersonUtilities SalespersonUtilities;

    public UserProfileUtilities(IUnitOfWorkFactory unitOfWorkFactory, IAuthenticationService authenticationService, ICacheManager cacheManager, RfqSettings rfqSettings, SecuritySettings securitySettings, ISalespersonUtilities salespersonUtilities)
      : base(unitOfWorkFactory)
    {
      this.AuthenticationService = authenticationService;
      this.CacheManager = cacheManager;
      this.RfqSettings = rfqSettings;
      this.SecuritySettings = securitySettings;
      this.SalespersonUtilities = salespersonUtilities;
    }

    /// <summary>
    /// This is filled only by the cache factory in CanRequestQuote. It stays null when the cached
    /// flag is returned without running that factory. Once set, it is read in place of the cache,
    /// so the five-minute expiry no longer applies to this instance.
    /// </summary>
    protected Salesperson DefaultSalesperson { get; set; }

    /// <summary>
    /// A null role name does nothing. The list gains the role once, compared case-insensitively,
    /// even when the service already holds it. The audit entry and the service call happen only
    /// when the user lacks the role, so a repeated call changes nothing.
    /// </summary>
    public void AddRoleToUser(IList<RoleDto> userRoles, string roleName, string userName)
    {
      if (roleName == null)
      {
        return;
      }

      if (!userRoles.Any(r => r.RoleName.EqualsIgnoreCase(roleName)))        
      {
        userRoles.Add(new RoleDto { RoleName = roleName });
      }

      if (this.HasRole(roleName, userName))
      {
        return;
      }

      // If no profile is in the site context, the audit entry is attributed to "Unknown".
      var userIdentity = SiteContext.Current.UserProfileDto == null ? "Unknown" : SiteContext.Current.UserProfileDto.UserName;
      AuditLogProvider.Current.Log(userIdentity, "Change", $"Role: {roleName} added to User: {userName}");
      this.AuthenticationService.AddUserToRole(userName, roleName);
    }

    public bool HasRole(string roleName, string userName)    
    {
      return this.AuthenticationService.IsUserInRole(userName, roleName);
    }    

    /// <summary>
    /// Only the first case-insensitive match is taken out of the list. The service is called only
    /// if the user still holds the role.
    /// </summary>
    public void RemoveRole(IList<RoleDto> userRoles, string roleName, string userName)
    {
      if (roleName == null)
      {
        return;
      }

      var roleInfo = userRoles.FirstOrDefault(r => r.RoleName.EqualsIgnoreCase(roleName));
      if (roleInfo != null)
      {
        userRoles.Remove(roleInfo);
      }

      if (!this.HasRole(roleName, userName))
      {
        return;
      }

      var userIdentity = SiteContext.Current.UserProfileDto == null ? "Unknown" : SiteContext.Current.UserProfileDto.UserName;
      AuditLogProvider.Current.Log(userIdentity, "Change", $"Role: {roleName} removed from User: {userName}");
      this.AuthenticationService.RemoveUserFromRole(userName, roleName);
    }

    /// <summary>
    /// The profile is audited and saved before the authentication account is considered. An
    /// existing account with that user name is left as it is. Otherwise an account is created with
    /// the profile's email and a newly generated GUID string.
    /// </summary>
    public void Insert(UserProfile userProfile)
    {
      var userIdentity = SiteContext.Current.UserProfileDto == null ? "Unknown" : SiteContext.Current.UserProfileDto.UserName;
      AuditLogProvider.Current.Log(userIdentity, "Create", $"User Created: {userProfile.UserName}");

      this.UnitOfWork.GetRepository<UserProfile>().Insert(userProfile);
      this.UnitOfWork.Save();

      if (this.AuthenticationService.UserNameAlreadyExists(userProfile.UserName))
      {
        return;
      }

      this.AuthenticationService.CreateUser(userProfile.UserName, userProfile.Email, Guid.NewGuid().ToString());
    }

    public bool CanRequestQuote()
    {
      // Example: with RFQ enabled and a default salesperson linked to a user profile, a signed-in
      // user outside Requisitioner gets true. If that salesperson has no UserProfileId, the result
      // is false.
      var hasDefaultsalespersonSet = this.DefaultSalesperson != null
        ? this.DefaultSalesperson.UserProfileId != null
        : this.CacheManager.Get("DefaultSalespersonSet", () =>
        {
          this.DefaultSalesperson = this.SalespersonUtilities.GetDefaultSalesperson();
          return this.DefaultSalesperson?.UserProfileId != null;
        }, TimeSpan.FromMinutes(5));

      // Anonymous visitors count as non-requisitioners.
      var isNotRequisitioner = SiteContext.Current.UserProfileDto == null || !SiteContext.Current.IsUserInRole("Requisitioner");

      return this.RfqSettings.Enabled && hasDefaultsalespersonSet && isNotRequisitioner;
    }

    public bool CanViewQuote(CustomerOrder quote)
    {
      // A remembered profile is used when nobody is signed in. With neither, access is refused.
      var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
      if (userProfile == null)
      {
        return false;
      }

      if (quote.PlacedByUserProfile?.Id == userProfile.Id || SiteContext.Current.IsUserInRole("Administrator"))
      {
        return true;
      }

      // Apart from the placer and administrators, only users linked to a salesperson record can
      // get further.
      var userSalesperson = this.UnitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfile.Id);
      if (userSalesperson == null)
      {
        return false;
      }

      var salesperson = quote.Salesperson;
      if (salesperson == null || salesperson.UserProfileId == null)
      {
        // The default salesperson is written onto the caller's quote object itself, so this check
        // changes the quote.
        quote.Salesperson = this.SalespersonUtilities.GetDefaultSalesperson();
      }

      // Access is denied if no default salesperson exists. Matching either the quote's salesperson or that
      // person's sales manager grants access.
      if (quote.Salesperson != null && (quote.Salesperson.Id == userSalesperson.Id || quote.Salesperson.SalesManager?.Id == userSalesperson.Id))
      {
        return true;
      }

      return false;
    }

    public bool IsAllowedForWebsite(IUserProfile userProfile, IWebsite website)
    {
      return IsAllowedForWebsite(userProfile, website.Id);
    }
      
    /// <summary>
    /// With the restriction turned off, every website is allowed. Otherwise the DTO or entity's
    /// Websites must contain the id. Any other IUserProfile type is refused.
    /// </summary>
    public bool IsAllowedForWebsite(IUserProfile userProfile, Guid websiteId)
    {
      if (!this.SecuritySettings.RestrictUsersToAssignedWebsites)
      {
        return true;
      }

      if (userProfile is UserProfileDto userProfileDto)
      {
        return userProfileDto.Websites.Any(o => o.Id == websiteId);
      }

      return userProfile is UserProfile fullUserProfile && fullUserProfile.Websites.Any(o => o.Id == websiteId);
    }
  }
}
