/*
 * Declares the Integration "ODP Integration" settings. They consist of an on/off switch for ODP
 * tracking, a tracking id, an API private key, and the Amazon S3 bucket, access key, secret key
 * and region. Every field other than the switch names EnableOdpTracking with the value true in its
 * dependency. The string fields hand string.Empty to GetValue, except the region, which hands
 * us-east-1.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.Core.SystemSetting.Groups.Integration
{
    /// <summary>
    /// ODP tracking settings. These are global, and only the BRARETIA_System role may see or change
    /// them.
    /// </summary>
    [SettingsGroup(PrimaryGroupName = "Integration", Label = "ODP Integration", SortOrder = 4)]
    public class OdpIntegrationSettings : BaseSettingsGroup
    {
        /// <summary>
        /// No field in this group sets SortOrder, unlike the other groups in these files. The
        /// switch hands false to GetValue.
        /// </summary>
        [SettingsField(
            DisplayName = "Enable ODP Tracking",
            Description = "If On, ODP tracking is enabled.",
            IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] {"BRARETIA_System"})]
        public virtual bool EnableOdpTracking
        {
            get { return this.GetValue(false, "EnableOdpTracking"); }
        }

        /// <summary>
        /// This dependency shape, EnableOdpTracking with the value true and the flag true, repeats
        /// on this field and the five after it.
        /// </summary>
        [SettingsField(
            DisplayName = "ODP Tracking ID",
            Description = "Enter ODP Tracking ID.",
            IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] {"BRARETIA_System"})]
        [SettingsFieldDependency(typeof(OdpIntegrationSettings), "EnableOdpTracking", "true", true)]
        public virtual string OdpTrackingId
        {
            // The string type argument is given explicitly here, while the bool getter above lets
            // it be inferred.
            get { return this.GetValue<string>(string.Empty, "OdpTrackingId"); }
        }

        /// <summary>
        /// Holds a credential. Access is limited to BRARETIA_System like the rest of the group.
        /// </summary>
        [SettingsField(
            DisplayName = "ODP API Private Key",
            Description = "Enter ODP API Private Key.",
            IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] {"BRARETIA_System"})]
        [SettingsFieldDependency(typeof(OdpIntegrationSettings), "EnableOdpTracking", "true", true)]
        public virtual string OdpApiPrivateKey
        {
            get { return this.GetValue<string>(string.Empty, "OdpApiPrivateKey"); }
        }

        [SettingsField(
            DisplayName = "ODP Amazon S3 Bucket name",
            Description = "Enter ODP Amazon S3 Bucket name",
            IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [SettingsFieldDependency(typeof(OdpIntegrationSettings), "EnableOdpTracking", "true", true)]
        public virtual string OdpS3BucketName
        {
            get { return this.GetValue<string>(string.Empty, "OdpS3BucketName"); }
        }

        [SettingsField(
            DisplayName = "ODP Amazon S3 Access Key",
            Description = "Enter ODP Amazon S3 Access Key.",
            IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [SettingsFieldDependency(typeof(OdpIntegrationSettings), "EnableOdpTracking", "true", true)]
        public virtual string OdpS3AccessKey
        {
            get { return this.GetValue<string>(string.Empty, "OdpS3AccessKey"); }
        }

        [SettingsField(
            DisplayName = "ODP Amazon S3 Secret Key",
            Description = "'Enter ODP Amazon S3 Secret Access Key.",
            IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [SettingsFieldDependency(typeof(OdpIntegrationSettings), "EnableOdpTracking", "true", true)]
        public virtual string OdpS3SecretKey
        {
            get { return this.GetValue<string>(string.Empty, "OdpS3SecretKey"); }
        }

        [SettingsField(
            DisplayName = "ODP Amazon S3 Region",
            Description = "Enter ODP Amazon S3 Region.",
            IsGlobal = true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System" })]
        [SettingsFieldDependency(typeof(OdpIntegrationSettings), "EnableOdpTracking", "true", true)]
        public virtual string OdpS3Region
        {
            // us-east-1 is the only non-empty string handed to GetValue in this group.
            get { return this.GetValue<string>("us-east-1", "OdpS3Region"); }
        }
    }
}
