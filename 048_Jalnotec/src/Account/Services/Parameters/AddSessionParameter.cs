namespace Jalnotec.Account.Services.Parameters
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// A sign-in: the user's name and password, or an identity already proven elsewhere.
    /// </summary>
    public class AddSessionParameter : ParameterBase
    {
        public AddSessionParameter()
        {
        }

        public AddSessionParameter(string userName, string password)
        {
            this.UserName = userName;
            this.Password = password;
        }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool IsExternalIdentity { get; set; }

        public bool KeepMeSignedIn { get; set; }

        public bool RememberMe { get; set; }
    }
}
