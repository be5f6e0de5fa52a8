/*
 * Collects form fields in insertion order and turns them into a multipart body, with one string
 * part per field.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Jalnotec.Core.Licensing
{
	internal class FormHttpContent
	{
		private readonly List<KeyValuePair<string, string>> postData = new List<KeyValuePair<string, string>>();

		private FormHttpContent()
		{
		}

		public static FormHttpContent Create()
		{
			return new FormHttpContent();
		}

		public FormHttpContent Add(string key, string value)
		{
			// Duplicate keys are kept, and each becomes its own part.
			postData.Add(new KeyValuePair<string, string>(key, value));

			return this;
		}

		public MultipartFormDataContent Get()
		{
			// A new content object is built on each call, so every request can get its own body.
			var contentData = new MultipartFormDataContent();

			foreach (var post in postData)
			{
				contentData.Add(new StringContent(post.Value), post.Key);
			}

			return contentData;
		}
	}
}
