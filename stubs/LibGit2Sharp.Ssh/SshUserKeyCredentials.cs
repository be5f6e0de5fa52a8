// Plain stand-in for the SSH key credentials of LibGit2Sharp's SSH fork, which no registry serves: the served
// LibGit2Sharp's native library is built without SSH, so there is no key exchange to hand the keys to. When
// libgit2 asks for them, the credentials refuse (libgit2's error code), and the fetch or clone fails.
namespace LibGit2Sharp
{
	using System;

	public sealed class SshUserKeyCredentials : Credentials
	{
		public string Username { get; set; }

		public string PublicKey { get; set; }

		public string PrivateKey { get; set; }

		public string Passphrase { get; set; }

		protected override int GitCredentialHandler(out IntPtr cred)
		{
			cred = IntPtr.Zero;
			return -1;
		}
	}
}
