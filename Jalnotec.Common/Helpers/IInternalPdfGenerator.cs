namespace Jalnotec.Common.Helpers
{
	using System.IO;
	using System.Threading.Tasks;

	/// <summary>
	/// The PDF renderer a PDF plug-in installs into PdfGeneratorHelper at start.
	/// </summary>
	public interface IInternalPdfGenerator
	{
		Task GeneratePdfAsync(string html, Stream stream);
	}
}
