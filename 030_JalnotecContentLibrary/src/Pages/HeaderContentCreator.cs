/*
 * Makes sure a header page exists with its widgets nested inside a single HeaderView widget. A new
 * page is built directly in that shape: a logo on the left, a horizontal link list on the right,
 * and a migration marker field. For an existing page, GetOrCreate moves the current widgets under
 * a new HeaderView and copies over the latest DisplayCart setting. It skips that move when the
 * marker field is already present. Marker inserts and the final save go through a unit of work
 * obtained once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.ContentLibrary.Pages
{
    [OrderPageCreation(750)]
    public class HeaderContentCreator : AbstractContentCreator<Header>
    {
        protected readonly IContentHelper ContentHelper;

        protected readonly IUnitOfWork UnitOfWork;

		/// <summary>
		/// A ContentItemField row with this name on the header page's content key is the only
		/// evidence that migration has already run.
		/// </summary>
		private const string HeaderPageMigratedFieldName = "MigratedToUseHeaderWidget";

        public HeaderContentCreator(IContentHelper contentHelper, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.ContentHelper = contentHelper;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Returns the header page's variant key. An existing page goes through migration before
        /// its key is returned.
        /// </summary>
        public override int GetOrCreate()
        {
            var variantKey = this.GetVariantKey();

            if (variantKey.HasValue)
            {
                this.MigrateHeaderPageToWidget();
                return variantKey.Value;
            }

            var page = this.Create();
            if (page.VariantKey.HasValue)
            {
                return page.VariantKey.Value;
            }

            // Thrown when the page returned by Create has no variant key.
            throw new Exception("Failed to create page.");
        }

        protected override Header Create()
        {
            var headerPage = this.InitializePage<Header>();
            headerPage.Name = headerPage.Title = "Header";
            headerPage.UseDefaultTemplate = false;

            var currentDate = DateTimeProvider.Current.Now;

            this.SaveItem(headerPage, currentDate);

            // With microsite "east" this gives "/east", so the logo links to "/east/". With no
            // microsite it stays empty and the logo links to "/".
            var cleanedUpMicrosite = SiteContext.Current.Microsite ?? string.Empty;
            if (!cleanedUpMicrosite.IsBlank())
            {
                cleanedUpMicrosite = "/" + cleanedUpMicrosite;
            }

            var contentWidget = this.InitializeWidget<HeaderView>("Content", headerPage);
            this.SaveItem(contentWidget, currentDate);

            var logoContent = this.InitializeWidget<RichContent>("Left", contentWidget);
            logoContent.Body =
                "<div class='logo-container'><a href='" + cleanedUpMicrosite + "/'><img src='/userfiles/images/logo.png' /></a></div>";
            this.SaveItem(logoContent, currentDate);

            var header = this.InitializeWidget<LinkList>("Right", contentWidget);
            header.Direction = "Horizontal";
            // Each named page must already exist with a variant key; otherwise reading
            // .Page.VariantKey.Value fails while the header is being created.
            header.Pages = new List<int>
                {
                    this.ContentHelper.GetPage<ContentPage>("About Us", false).Page.VariantKey.Value,
                    this.ContentHelper.GetPage<ContentPage>("Contact Us", false).Page.VariantKey.Value,
                    this.ContentHelper.GetPage<ContentPage>("Quick Order", false).Page.VariantKey.Value,
                    this.ContentHelper.GetPage<ContentPage>("Location Finder", false).Page.VariantKey.Value
                };

            header.CssClass = "header-links";
            this.SaveItem(header, currentDate);

            // The marker is set so that later GetOrCreate calls skip migration for a page already
            // built around a HeaderView.
            this.MarkHeaderPageAsMigrated(headerPage);

            return headerPage;
        }

		private void MigrateHeaderPageToWidget()
		{
            var headerPage = this.ContentHelper.GetPage<Header>().Page;

            // Only the presence of a marker row is checked. Its BooleanValue is never read.
            var isAlreadyUpdated = this.UnitOfWork.GetRepository<ContentItemField>().GetTable().Any(o => o.ContentKey == headerPage.ContentKey && o.FieldName == HeaderPageMigratedFieldName);
            if (isAlreadyUpdated)
            {
                return;
            }

			var headerView = this.InitializeWidget<HeaderView>("Content", headerPage);

			// PublishOn sorts descending with null treated as MaxValue, so unpublished rows come
			// ahead of published ones. Enum.Parse throws when StringValue is not a
			// HeaderDisplayCart member name.
			var displayCartField = this.UnitOfWork.GetRepository<ContentItemField>().GetTable()
				.Where(o => o.ContentKey == headerPage.ContentKey && o.FieldName == nameof(HeaderView.DisplayCart))
				.OrderByDescending(c => c.PublishOn ?? DateTimeOffset.MaxValue)
                .FirstOrDefault();

			if (displayCartField != null)
			{
				headerView.DisplayCart = (HeaderDisplayCart)Enum.Parse(typeof(HeaderDisplayCart), displayCartField.StringValue);
			}

			this.SaveItem(headerView, DateTimeProvider.Current.Now);

			// Every other item on the header page is handled; the new HeaderView is left out so it
			// does not end up nested under itself.
			foreach (var widget in ContentItemRepository.GetTable().Where(o => o.PageContentKey == headerPage.ContentKey && o.ContentKey != headerView.ContentKey).ToList())
			{
				if (widget.ParentKey == headerPage.ContentKey)
				{
					widget.ParentKey = headerView.ContentKey;
				}

				// The regex is anchored at the start and requires a trailing comma. With header
				// key P and view key H, path "P,W" becomes "P,H,W", and a path that does not begin
				// with "P," is left as it is.
				widget.Path = Regex.Replace(widget.Path, $"^{headerPage.ContentKey},", $"{headerPage.ContentKey},{headerView.ContentKey},");
			}

            this.MarkHeaderPageAsMigrated(headerPage);

			// This single save commits the unit of work, including the marker inserted just above.
			this.UnitOfWork.Save();
		}

        private void MarkHeaderPageAsMigrated(Header headerPage)
        {
            var date = DateTimeProvider.Current.Now;

            // The marker row uses the default FieldType and BooleanValue true, and is published
            // and approved at the current time.
            this.UnitOfWork.GetRepository<ContentItemField>().Insert(new ContentItemField()
            {
                ContentKey = headerPage.ContentKey,
                FieldName = HeaderPageMigratedFieldName,
                FieldType = default(FieldType).ToString(),
                BooleanValue = true,
                PublishOn = date,
                ApprovedOn = date
            });
        }
    }
}
