namespace Jalnotec.Common.Helpers
{
	using System;
	using System.IO;

	/// <summary>
	/// Renders HTML into a PDF stream through the generator a PDF plug-in set at start; without
	/// one there is nothing to render with, and GeneratePdf throws.
	/// </summary>
	public static class PdfGeneratorHelper
	{
		public static IInternalPdfGenerator PdfGenerator { get; set; }

		public static void GeneratePdf(string html, Stream stream)
		{
			if (PdfGenerator == null)
			{
				throw new InvalidOperationException("No PDF generator is installed.");
			}

			PdfGenerator.GeneratePdfAsync(html, stream).GetAwaiter().GetResult();
		}
	}
}
