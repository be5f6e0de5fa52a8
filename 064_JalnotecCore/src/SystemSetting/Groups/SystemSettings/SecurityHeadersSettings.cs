/*
 * Declares the Security Headers group under SiteConfigurations. It holds a per-website
 * Content-Security-Policy string and a referrer policy enum. GetReferrerPolicyHeader reads the
 * stored enum through GetValue and maps it to its header token via the private dictionary.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Security Headers", Description = "", SortOrder = 17)]
    public class SecurityHeadersSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Content-Security-Policy", Description = "This is an added layer of security that was introduced to prevent cross-site scripting (XSS).", IsGlobal = false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ContentSecurityPolicy => this.GetValue(string.Empty);

        [SettingsField(DisplayName = "Referrer-Policy", Description = "HTTP header controls how much referrer information (sent with the Referer header) should be included with requests.", IsGlobal = false)]
        [PossibleValuesForEnum(typeof(ReferrerPolicyTypes))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual ReferrerPolicyTypes ReferrerPolicy => this.GetValue(ReferrerPolicyTypes.StrictOriginWhenCrossOrigin);

        /// <summary>
        /// Reads the setting on each call. For example, SameOrigin maps to "same-origin". Any enum
        /// value without a dictionary entry, such as an integer cast outside the defined members,
        /// throws ArgumentException.
        /// </summary>
        public string GetReferrerPolicyHeader()
        {
            string header;
            if (referrerPolicyValues.TryGetValue(this.ReferrerPolicy, out header))
                return header;
            else
                throw new ArgumentException("Unsupported referrer policy name: " + this.ReferrerPolicy.ToString());
        }

        /// <summary>
        /// Every member needs a matching entry in referrerPolicyValues, or GetReferrerPolicyHeader
        /// throws for that member.
        /// </summary>
        public enum ReferrerPolicyTypes
        {
            NoReferrer,
            NoReferrerWhenDowngrade,
            Origin,
            OriginWhenCrossOrigin,
            SameOrigin,
            StrictOrigin,
            StrictOriginWhenCrossOrigin,
            UnsafeUrl
        }

        /// <summary>
        /// A dictionary of valid supported referrer policies and associated header name
        /// </summary>
        private readonly Dictionary<ReferrerPolicyTypes, string> referrerPolicyValues = new Dictionary<ReferrerPolicyTypes, string>
        {
            {ReferrerPolicyTypes.NoReferrer, "no-referrer"},
            {ReferrerPolicyTypes.NoReferrerWhenDowngrade, "no-referrer-when-downgrade"},
            {ReferrerPolicyTypes.Origin, "origin"},
            {ReferrerPolicyTypes.OriginWhenCrossOrigin, "origin-when-cross-origin"},
            {ReferrerPolicyTypes.SameOrigin, "same-origin"},
            {ReferrerPolicyTypes.StrictOrigin, "strict-origin"},
            {ReferrerPolicyTypes.StrictOriginWhenCrossOrigin, "strict-origin-when-cross-origin"},
            {ReferrerPolicyTypes.UnsafeUrl, "unsafe-url"},
        };
    }
}
