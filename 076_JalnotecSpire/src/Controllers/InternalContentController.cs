/*
 * Exposes internal content endpoints: one saves a batch of pages and fixes up each page's parent
 * id as it goes, one returns site setup data for the current website, and one turns an uploaded
 * .csv of label keywords into an .xls workbook and posts it to the admin translation import job on
 * the same host. Each action gets its own unit of work from the factory.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using GemBox.Spreadsheet;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.StorageProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Spire.Models;
using Jalnotec.Spire.Services;
using Jalnotec.WebFramework.Attributes;

namespace Jalnotec.Spire.Controllers
{
	[RoutePrefix("api/internal/content")]
	public class InternalContentController : ApiController
	{
		private readonly IPageService pageService;
		private readonly IUnitOfWorkFactory unitOfWorkFactory;
		private readonly ISystemStorageProvider storageProvider;
		private readonly HttpClientProvider httpClientProvider;

		public InternalContentController(
			IUnitOfWorkFactory unitOfWorkFactory,
			IPageService pageService,
			ISystemStorageProvider storageProvider,
			HttpClientProvider httpClientProvider)
		{
			this.unitOfWorkFactory = unitOfWorkFactory;
			this.pageService = pageService;
			this.storageProvider = storageProvider;
			this.httpClientProvider = httpClientProvider;
		}

		[HttpPost]
		[Route("SaveInitialPages", Name = "SaveInitialPages")]
		[ResponseType(typeof(List<PageModel>))]
		[ApiAuthorizationRequired]
		public IHttpActionResult SaveInitialPages([FromBody] List<PageModel> pages)
		{
			var creationTime = DateTimeOffset.Now;
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
			var nodeIdMap = new Dictionary<Guid, Guid>();
			// Pages are handled in list order, so a parent's id is only remapped for children that
			// come after it in the list.
			foreach (var page in pages)
			{
				// If no parentId was provided at an upper level, set it as null at a deeper level
				if (page.ParentId.HasValue && nodeIdMap.TryGetValue(page.ParentId.GetValueOrDefault(), out var newParentId))
				{
					// A parent mapped to Guid.Empty makes the child skip saving and map to
					// Guid.Empty too, so the whole subtree below it is skipped.
					if (newParentId == Guid.Empty)
					{
						nodeIdMap[page.NodeId] = Guid.Empty;
						continue;
					}

					page.ParentId = newParentId;
				}

				// The saved id is recorded under the incoming NodeId so that later children can
				// point to it; a parent that is not in the map keeps the ParentId it was sent
				// with.
				var savedId = this.pageService.SavePage(unitOfWork, page, saveTranslations: false, creationTime);
				nodeIdMap[page.NodeId] = savedId;
			}

			// Returns the input list, whose ParentId values may have been rewritten above.
			return this.Ok(pages);
		}

		[HttpGet]
		[Route("SiteGenerationData", Name = "SiteGenerationData")]
		public IHttpActionResult SiteGenerationData()
		{
			var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

			// Groups the current website's nodes by Type and keeps only the first Id in each
			// group, so the dictionary holds one node id per type.
			var nodeTypes = unitOfWork.GetRepository<Node>().GetTableAsNoTracking()
				.Where(o => o.WebsiteId == SiteContext.Current.WebsiteDto.Id)
				.GroupBy(o => o.Type, o => o.Id)
				.Select(o => new { Type = o.Key, Id = o.FirstOrDefault() })
				.ToDictionary(o => o.Type, o => o.Id);

			var dataObject = new
			{
				DefaultLanguage = unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault(SiteContext.Current.WebsiteDto.Id),
				DefaultPersona = unitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedDefault().Id,
				WebsiteId = SiteContext.Current.WebsiteDto.Id,
				NodeTypes = nodeTypes,
			};

			return this.Ok(dataObject);
		}

		[HttpPost]
		[Route("ImportTranslations", Name = "ImportTranslations")]
		[ApiAuthorizationRequired]
		public async Task<HttpResponseMessage> ImportTranslations()
		{
			// Times the upload read and the workbook build; it is stopped before the upload to the
			// import job.
			var stopwatch = Stopwatch.StartNew();
			if (!this.Request.Content.IsMimeMultipartContent())
			{
				throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
			}

			Stream steam;
			var labelKeywords = new List<string>();

			try
			{
				var provider = await this.Request.Content.ReadAsMultipartAsync(new CsvOnlyMultipartMemoryStreamProvider());
				steam = await provider.Contents[0].ReadAsStreamAsync();
				// A Stream.Null part is treated as a non-.csv upload.
				if (steam == Stream.Null)
				{
					return this.Request.CreateErrorResponse(HttpStatusCode.BadRequest, "Only .csv files can be used for this import process.");
				}
			}
			catch (Exception e)
			{
				LogHelper.For(this).Error("Failed to read the file from the request.", e);
				return this.Request.CreateErrorResponse(HttpStatusCode.InternalServerError, "Failed to read the file from the request.");
			}

			using (var streamReader = new StreamReader(steam))
			{
				// Reads one keyword per line and stops at the end of the stream or at the first
				// empty line, so lines "a", "b", "", "c" give only a and b.
				while (await streamReader.ReadLineAsync() is { } keyword && string.IsNullOrEmpty(keyword) == false)
				{
					labelKeywords.Add(keyword);
				}
			}

			if (labelKeywords.Count <= 0)
			{
				LogHelper.For(this).Error("The translation labels file from the request is empty.");
				return this.Request.CreateErrorResponse(HttpStatusCode.BadRequest, "The translation labels file is empty.");
			}

			SpreadsheetInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");
			var file = new ExcelFile();
			var worksheet = file.Worksheets.Add("translationDictionaryLabels");

			// Row 0 holds the headers, so data rows start at index 1.
			worksheet.Cells[0, 0].Value = "Keyword";
			worksheet.Cells[0, 1].Value = "Language";
			worksheet.Cells[0, 2].Value = "Source";

			var rowIndex = 1;
			var languages = this.unitOfWorkFactory.GetUnitOfWork().GetTypedRepository<ILanguageRepository>().GetCachedLanguages();
			// Writes one row for each pair of language and keyword: 2 languages and 3 keywords
			// fill rows 1 to 6.
			foreach (var language in languages)
			{
				foreach (var labelKeyword in labelKeywords)
				{
					worksheet.Cells[rowIndex, 0].Value = labelKeyword;
					worksheet.Cells[rowIndex, 1].Value = language.LanguageCode;
					worksheet.Cells[rowIndex, 2].Value = "Label";
					++rowIndex;
				}
			}

			stopwatch.Stop();

			LogHelper.For(this).Debug($"Translations file processing time: {stopwatch.ElapsedMilliseconds}");

			var actualUrl = this.Request.ActualUrl();
			// The client's base address is built from only the scheme and host of the request's
			// actual URL.
			var httpClient = this.httpClientProvider.GetHttpClient(new Uri(actualUrl.Scheme + "://" + actualUrl.Host));
			using (var multipart = new MultipartFormDataContent())
			{
				using (var xlsMemoryStream = new MemoryStream())
				{
					file.SaveXls(xlsMemoryStream);
					// The stream is rewound after SaveXls so that StreamContent sends the workbook
					// from its first byte.
					xlsMemoryStream.Position = 0;

					multipart.Add(new StringContent("translationDictionaries"), "assignment");
					multipart.Add(new StreamContent(xlsMemoryStream), "file", "translationDictionaryLabels.xls");
					multipart.Add(new StringContent(false.ToString()), "validateBefore");
					multipart.Add(new StringContent(false.ToString()), "updateExistingRecords");

					// The import job's response is returned to the caller as it is, inside the
					// using blocks so that the stream is still open while it is sent.
					return await httpClient.PostAsync("/admin/import/translationdictionaries/importjob", multipart);
				}
			}
		}
	}
}
