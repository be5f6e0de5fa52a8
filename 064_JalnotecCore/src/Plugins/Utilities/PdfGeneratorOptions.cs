namespace Jalnotec.Core.Plugins.Utilities;

using System;

/// <summary>
/// These are public fields, not properties, so binders and serializers that read only properties
/// will skip them.
/// </summary>
public class PdfGeneratorOptions
{
  /// <summary>
  ///  The base URL of a site's next app. Must be provided for the generator to absolutize relative URLs
  /// </summary>
  public string BaseUrl;

  /// <summary>
  /// The desired top page margin in pixels
  /// </summary>
  public Int32? PageMarginTop;

  /// <summary>
  /// The desired right page margin in pixels
  /// </summary>
  public Int32? PageMarginRight;

  /// <summary>
  /// The desired bottom page margin in pixels
  /// </summary>
  public Int32? PageMarginBottom;

  /// <summary>
  /// The desired left page margin in pixels
  /// </summary>
  public Int32? PageMarginLeft;

  /// <summary>
  /// The desired output dimensions expressed as a Tuple. The first element represents the width parameter and the second element represents the height parameter. Both are expressed in pixels.
  /// </summary>
  public Tuple<Double, Double> PageWidthAndHeight;

  /// <summary>
  /// Whether to use stylesheets marked as "print" when constructing the PDF. Defaults to "false".
  /// </summary>
  public Boolean UsePrintStyles;

  /// <summary>
  /// An optional byte array representing a background image to be stamped into every generated page of the output PDF document.
  /// </summary>
  public Byte[] BackgroundImageData;
}
