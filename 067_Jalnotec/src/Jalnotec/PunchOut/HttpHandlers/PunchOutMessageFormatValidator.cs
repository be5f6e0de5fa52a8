/*
 * Base for punchout XML format checks. IsValidRequest parses the string into an XmlDocument and
 * lets the subclass's SetResults record pass or fail flags through AddValidationResult. The
 * request is accepted only if none of those flags is false.
 */
namespace Jalnotec.PunchOut.HttpHandlers
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Xml;
	using Jalnotec.PunchOut.HttpHandlers.Interfaces;

	public abstract class PunchOutMessageFormatValidator
	{
		/// <summary>
		/// Cleared at the start of each IsValidRequest call so that flags from an earlier request
		/// do not carry over.
		/// </summary>
		protected readonly ICollection<bool> ValidationResults = new Collection<bool>();
		protected readonly IXmlHelper XmlHelper;
		protected readonly IArgumentContract ArgumentContract;

		protected PunchOutMessageFormatValidator(IXmlHelper xmlHelper, IArgumentContract argumentContract)
		{
			ArgumentContract = argumentContract;
			ArgumentContract.AssertNotNull(xmlHelper, "xmlHelper");
			XmlHelper = xmlHelper;
		}

		public virtual bool IsValidRequest(string xml)
		{
			try
			{
				this.ValidationResults.Clear();
				this.SetResults(this.XmlHelper.CreateXmlDocument(xml));

				// If SetResults records nothing, the request counts as valid.
				return !this.ValidationResults.Contains(false);
			}
			catch 
			{
				// Any exception, including an XML parse failure, is turned into false instead of
				// propagating.
				return false;
			}
		}

		protected abstract void SetResults(XmlDocument xmlDocument);

		protected virtual void AddValidationResult(bool result)
		{
			this.ValidationResults.Add(result);
		}
	}
}
