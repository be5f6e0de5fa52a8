namespace Jalnotec.Common.Helpers
{
	public enum VerifyDataResult
	{
		/// <summary>The signature is this data's and has not expired.</summary>
		Match,

		/// <summary>The signature is for other data, or has expired.</summary>
		Mismatch,

		/// <summary>The signature could not be read or the certificate could not be loaded.</summary>
		CantVerify
	}
}
