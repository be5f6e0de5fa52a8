/*
 * Quote details page with editable titles for sales quotes and job quotes. It adds a CSS class for
 * users who have salespeople.
 */
namespace Jalnotec.Rfq.Content
{
  using Jalnotec.ContentLibrary.ContentFields;
  using Jalnotec.Core.Context;
  using Jalnotec.Data.Entities;
  using Jalnotec.WebFramework.Content.Interfaces;

  public class RfqQuoteDetailsPage : RfqPage, ICreatableContent
  {
    protected override string DefaultCssClass => "ma-quote-details";

    /// <summary>
    /// With no profile, null &gt; 0 is false, so the class is empty; with 2 salespersons it is
    /// "ma-sales".
    /// </summary>
    public override string DynamicCssClass => SiteContext.Current.UserProfileDto?.Salespersons.Count > 0 ? "ma-sales" : string.Empty;

    /// <summary>
    /// Title always mirrors Name, so the creator sets only Name.
    /// </summary>
    public override string Title => this.Name;

    [TextContentField(SortOrder = 3)]
    public string TitleForSalesQuote
    {
      // Contextual field; when it has no stored value, it falls back to "Sales Quote Details".
      get => this.GetValue<string>(nameof (TitleForSalesQuote), "Sales Quote Details", FieldType.Contextual);
      set => this.SetValue<string>(nameof (TitleForSalesQuote), value, FieldType.Contextual);
    }

    [TextContentField(SortOrder = 6)]
    public string TitleForJobQuote
    {
      // Contextual field; when it has no stored value, it falls back to "Job Quote Details".
      get => this.GetValue<string>(nameof (TitleForJobQuote), "Job Quote Details", FieldType.Contextual);
      set => this.SetValue<string>(nameof (TitleForJobQuote), value, FieldType.Contextual);
    }
  }
}
