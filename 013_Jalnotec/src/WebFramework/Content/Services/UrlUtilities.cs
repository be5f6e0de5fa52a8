/*
 * Static helpers for comparing and tidying URL strings. NormalizeUrl lowercases a URL and drops
 * every trailing slash, letting null or empty input pass through unchanged. CleanUrl trims and
 * lowercases, forces a leading slash and drops one trailing slash.
 */
using System;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
  public static class UrlUtilities
  {
    // When a non-default language url matches the default language url, add SetContextLanguageCode to the url
    public static string AppendLanguageCodeIfNeeded(
      string languageUrl,
      string defaultLanguageUrl,
      ILanguage languageOfUrl,
      Guid defaultLanguageId)
    {
      // For example, "/Products/" and a default "/products" normalize to the same string. A
      // non-default language then gets "?SetContextLanguageCode=" plus its code appended, or "&"
      // in place of "?" when a query string is already present.
      if (languageOfUrl.Id != defaultLanguageId &&
          UrlUtilities.NormalizeUrl(defaultLanguageUrl) == UrlUtilities.NormalizeUrl(languageUrl))
        languageUrl = languageUrl + (languageUrl.Contains("?") ? "&" : "?") +
                      "SetContextLanguageCode=" + languageOfUrl.LanguageCode;
      return languageUrl;
    }

    public static string NormalizeUrl(string url)
    {
      var url1 = url;
      if (!string.IsNullOrEmpty(url1))
        url1 = url1.TrimEnd('/').ToLower();
      return url1;
    }

    public static string CleanUrl(string url)
    {
      var url1 = url.Trim().ToLower();
      if (!url1.StartsWith("/"))
        url1 = "/" + url1;
      // Only one trailing slash is removed, so "/a//" becomes "/a/", and "/" alone becomes an
      // empty string.
      return !url1.EndsWith("/") ? url1 : url1.Substring(0, url1.Length - 1);
    }
  }
}
