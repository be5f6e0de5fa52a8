namespace Jalnotec.Core.LicensingService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The licence server's data contracts that ILicenseService names; nothing in the program
    /// reads their members.
    /// </summary>
    [DataContract]
    public class JalnoTecLicense
    {
    }

    [DataContract]
    public class RegistrationInfo
    {
    }
}
