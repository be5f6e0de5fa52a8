using Jalnotec.ContentLibrary.Pages;

namespace Jalnotec.Brands.Content
{
  /// <summary>A base class to create custom brand content pages.</summary>
  public abstract class BrandPage : ContentPage
  {
  }
}
