// Plain stand-in for IronPdf (a commercial HTML renderer, not served and not rebuilt here): the
// members that 046's PdfGenerator calls. It makes a valid PDF of the HTML's text (tags dropped,
// block elements as line breaks, lines wrapped and paged on the chosen paper and margins) in
// Helvetica, and reads the text of such a PDF back. No layout, styles or images. It validates no
// licence key; as the unlicensed renderer does, it marks each document as unlicensed.
namespace IronPdf
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Text;
	using System.Text.RegularExpressions;

	public static class License
	{
		public static string LicenseKey { get; set; }

		/// <summary>
		/// IsLicensed is fixed at false here, and LicenseKey is never read. In IronPdf, it turns
		/// true once a valid key has been set.
		/// </summary>
		public static bool IsLicensed => false;
	}

	public class PdfPrintOptions
	{
		public enum PdfPaperSize
		{
			A4,
			Letter
		}

		public enum PdfCssMediaType
		{
			Print,
			Screen
		}

		public PdfPaperSize PaperSize { get; set; } = PdfPaperSize.A4;

		/// <summary>Margins in millimetres.</summary>
		public double MarginTop { get; set; } = 25;

		public double MarginRight { get; set; } = 25;

		public double MarginBottom { get; set; } = 25;

		public double MarginLeft { get; set; } = 25;

		/// <summary>
		/// This stub never reads CssMediaType. IronPdf renders the HTML under the CSS media type
		/// chosen here.
		/// </summary>
		public PdfCssMediaType CssMediaType { get; set; }

		internal double[] CustomPaperSize { get; private set; }

		/// <summary>A paper of this width and height in inches, in place of <see cref="PaperSize"/>.</summary>
		public void SetCustomPaperSizeInInches(double width, double height)
		{
			this.CustomPaperSize = new[] { width * 72, height * 72 };
		}
	}

	public class HtmlToPdf
	{
		private const double PointsPerMillimetre = 72 / 25.4;

		private const double FontSize = 10;

		private const double LineHeight = 12;

		public PdfPrintOptions PrintOptions { get; set; } = new PdfPrintOptions();

		/// <summary>
		/// This stub ignores baseUrl and proxy. IronPdf resolves the HTML's relative links, images
		/// and stylesheets against the base URL.
		/// </summary>
		public PdfDocument RenderHtmlAsPdf(string html, string baseUrl = null, string proxy = null)
		{
			var width = this.PrintOptions.CustomPaperSize?[0] ?? (this.PrintOptions.PaperSize == PdfPrintOptions.PdfPaperSize.Letter ? 612 : 595.28);
			var height = this.PrintOptions.CustomPaperSize?[1] ?? (this.PrintOptions.PaperSize == PdfPrintOptions.PdfPaperSize.Letter ? 792 : 841.89);
			var left = this.PrintOptions.MarginLeft * PointsPerMillimetre;
			var top = this.PrintOptions.MarginTop * PointsPerMillimetre;
			var usable = width - left - this.PrintOptions.MarginRight * PointsPerMillimetre;
			var linesPerPage = Math.Max(1, (int)((height - top - this.PrintOptions.MarginBottom * PointsPerMillimetre) / LineHeight));

			// Helvetica's average glyph is about half the font size wide.
			var lines = new List<string> { "Rendered by an unlicensed PDF renderer" };
			foreach (var line in HtmlText(html))
			{
				lines.AddRange(Wrap(line, Math.Max(10, (int)(usable / (FontSize * 0.5)))));
			}

			var pages = new List<PdfPage>();
			for (var i = 0; i < lines.Count; i += linesPerPage)
			{
				pages.Add(new PdfPage(width, height, left, height - top - FontSize, lines.Skip(i).Take(linesPerPage).ToList()));
			}

			return new PdfDocument(pages);
		}

		internal static IEnumerable<string> HtmlText(string html)
		{
			var text = Regex.Replace(html ?? string.Empty, @"<(script|style|head)\b.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, @"<!--.*?-->", string.Empty, RegexOptions.Singleline);
			text = Regex.Replace(text, @"</?(br|p|div|tr|li|h[1-6]|table|ul|ol|section|header|footer)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"</t[dh]\s*>", " ", RegexOptions.IgnoreCase);
			text = WebUtility.HtmlDecode(Regex.Replace(text, @"<[^>]*>", string.Empty));
			return text.Split('\n').Select(o => Regex.Replace(o, @"\s+", " ").Trim()).Where(o => o.Length > 0);
		}

		private static IEnumerable<string> Wrap(string line, int width)
		{
			var current = new StringBuilder();
			foreach (var word in line.Split(' '))
			{
				if (current.Length > 0 && current.Length + word.Length + 1 > width)
				{
					yield return current.ToString();
					current.Clear();
				}

				current.Append(current.Length > 0 ? " " : string.Empty).Append(word);
			}

			yield return current.ToString();
		}
	}

	internal class PdfPage
	{
		public PdfPage(double width, double height, double left, double top, IList<string> lines)
		{
			this.Width = width;
			this.Height = height;
			this.Left = left;
			this.Top = top;
			this.Lines = lines;
		}

		public double Width { get; }

		public double Height { get; }

		public double Left { get; }

		public double Top { get; }

		public IList<string> Lines { get; }
	}

	public class PdfDocument : IDisposable
	{
		private readonly byte[] data;

		private readonly IList<PdfPage> pages;

		internal PdfDocument(IList<PdfPage> pages)
		{
			this.pages = pages;
			this.data = Write(pages);
		}

		/// <summary>One document of the pages of the given ones (rendered here), in turn.</summary>
		public static PdfDocument Merge(IEnumerable<PdfDocument> documents)
		{
			return new PdfDocument(documents.SelectMany(o => o.pages).ToList());
		}

		/// <summary>Opens a PDF, to read its text.</summary>
		public PdfDocument(Stream stream)
		{
			using (var memory = new MemoryStream())
			{
				stream.CopyTo(memory);
				this.data = memory.ToArray();
			}
		}

		public byte[] BinaryData => this.data;

		public MemoryStream Stream => new MemoryStream(this.data, false);

		/// <summary>The text that the pages show, a line each (the text operators of uncompressed content).</summary>
		public string ExtractAllText()
		{
			var content = Encoding.GetEncoding("ISO-8859-1").GetString(this.data);
			var lines = Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\)\s*Tj")
				.Cast<Match>()
				.Select(o => Regex.Replace(o.Groups[1].Value, @"\\(.)", "$1"));
			return string.Join(Environment.NewLine, lines);
		}

		public void Dispose()
		{
		}

		private static byte[] Write(IList<PdfPage> pages)
		{
			var objects = new List<string>
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((o, i) => (4 + i * 2) + " 0 R")) + "] /Count " + pages.Count + " >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
			};
			for (var i = 0; i < pages.Count; i++)
			{
				var page = pages[i];
				var content = new StringBuilder("BT /F1 10 Tf 12 TL ");
				content.Append(Number(page.Left)).Append(' ').Append(Number(page.Top)).Append(" Td\n");
				foreach (var line in page.Lines)
				{
					content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
				}

				content.Append("ET");
				objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {Number(page.Width)} {Number(page.Height)}] /Resources << /Font << /F1 3 0 R >> >> /Contents {5 + i * 2} 0 R >>");
				objects.Add($"<< /Length {Latin1.GetByteCount(content.ToString())} >>\nstream\n{content}\nendstream");
			}

			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (var i = 0; i < objects.Count; i++)
			{
				offsets.Add(Latin1.GetByteCount(pdf.ToString()));
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}

			var xref = Latin1.GetByteCount(pdf.ToString());
			pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
			offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
			pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			return Latin1.GetBytes(pdf.ToString());
		}

		private static Encoding Latin1 => Encoding.GetEncoding("ISO-8859-1");

		private static string Number(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);
	}
}
