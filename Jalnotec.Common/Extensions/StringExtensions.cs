namespace Jalnotec.Common.Extensions
{
    using System;
    using System.Dynamic;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Security;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Serialization;

    public static class StringExtensions
    {
        /// <summary>
        /// Null, empty and white space are all blank.
        /// </summary>
        public static bool IsBlank(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNotBlank(this string value)
        {
            return !value.IsBlank();
        }

        /// <summary>
        /// Ordinal comparison without regard to case; two nulls are equal, null and text are not.
        /// </summary>
        public static bool EqualsIgnoreCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A null string contains nothing.
        /// </summary>
        public static bool ContainsIgnoreCase(this string value, string part)
        {
            return value != null && value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static bool ContainsCaseInsensitive(this string value, string part)
        {
            return value.ContainsIgnoreCase(part);
        }

        public static bool StartsWithIgnoreCase(this string value, string prefix)
        {
            return value != null && value.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        }

        public static bool EndsWithIgnoreCase(this string value, string suffix)
        {
            return value != null && value.EndsWith(suffix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// string.EndsWith(char) of newer frameworks, which the integration broker calls.
        /// </summary>
        public static bool EndsWith(this string value, char suffix)
        {
            return value.Length > 0 && value[value.Length - 1] == suffix;
        }

        /// <summary>
        /// Replaces every occurrence of oldValue in any case; newValue is taken literally.
        /// </summary>
        public static string ReplaceIgnoreCase(this string value, string oldValue, string newValue)
        {
            return Regex.Replace(value, Regex.Escape(oldValue), (newValue ?? string.Empty).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// The same naming Json.NET gives camel-cased properties: "FreightTerms" becomes
        /// "freightTerms" and "ERPNumber" becomes "erpNumber".
        /// </summary>
        public static string ToCamelCase(this string value)
        {
            return new CamelCaseNamingStrategy().GetPropertyName(value, false);
        }

        /// <summary>
        /// Puts a space at each word start: "OrderManagement" becomes "Order Management" and
        /// "SMTPServer" becomes "SMTP Server".
        /// </summary>
        public static string SplitCamelCase(this string value)
        {
            return value == null ? null : Regex.Replace(value, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        /// <summary>
        /// Parses an enum name or number; text that is neither throws.
        /// </summary>
        public static T ToEnum<T>(this string value, bool ignoreCase = false)
            where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, ignoreCase);
        }

        public static T EnumParse<T>(this string value)
            where T : struct
        {
            return value.ToEnum<T>();
        }

        public static bool IsGuid(this string value)
        {
            return Guid.TryParse(value, out _);
        }

        /// <summary>
        /// Anything that is not "true" in any case, null included, is false.
        /// </summary>
        public static bool ToBool(this string value)
        {
            bool.TryParse(value, out var result);
            return result;
        }

        /// <summary>
        /// Cuts the text to at most maxLength characters; null stays null.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            return value == null || value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        /// <summary>
        /// The MD5 of the UTF-8 bytes as 32 lower-case hex digits.
        /// </summary>
        public static string Md5Hash(this string value)
        {
            using (var md5 = MD5.Create())
            {
                var builder = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(value)))
                {
                    builder.Append(b.ToString("x2", CultureInfo.InvariantCulture));
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Drops script elements, with their content, from HTML shown on the storefront.
        /// </summary>
        public static string ReplaceBadHtml(this string html)
        {
            return html == null ? null : Regex.Replace(html, @"<script\b[^>]*>.*?</script\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// Tags and &amp;nbsp; become spaces, then runs of white space collapse to one; blank text
        /// is returned as it is.
        /// </summary>
        public static string StripHtmlTags(this string content)
        {
            if (content.IsBlank())
            {
                return content;
            }

            return Regex.Replace(Regex.Replace(content, "<[^>]+>|&nbsp;", " ").Trim(), "\\s{2,}", " ");
        }

        /// <summary>
        /// The user name without the admin login prefix, as AdminUserNameHelper gives it.
        /// </summary>
        public static string RemovePrefix(this string userName)
        {
            return Jalnotec.Core.Security.AdminUserNameHelper.RemovePrefix(userName);
        }

        /// <summary>
        /// Trims a string that may be null.
        /// </summary>
        public static string SafeTrim(this string value)
        {
            return value?.Trim();
        }

        /// <summary>
        /// Escapes each single quote with a backslash, for text placed inside a single-quoted
        /// script string.
        /// </summary>
        public static string EscapeSingleQuotes(this string value)
        {
            return value?.Replace("'", "\\'");
        }

        /// <summary>
        /// Fills the placeholders of format: "{0}" takes the first argument, and "{name}" the
        /// property of that name on the single argument, as in
        /// "'{email}' is not valid".FormatWith(new { email }). A format part such as "{0:N2}" is
        /// kept, and a placeholder with no value stays as written.
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return Regex.Replace(format, @"\{(\w+)(:[^}]*)?\}", match =>
            {
                var name = match.Groups[1].Value;
                object value;
                if (int.TryParse(name, out var index))
                {
                    if (index >= args.Length)
                    {
                        return match.Value;
                    }

                    value = args[index];
                }
                else
                {
                    var property = args.Length == 1 ? args[0]?.GetType().GetProperty(name) : null;
                    if (property == null)
                    {
                        return match.Value;
                    }

                    value = property.GetValue(args[0]);
                }

                return string.Format("{0" + match.Groups[2].Value + "}", value);
            });
        }

        /// <summary>
        /// A JSON object becomes an ExpandoObject, typed dynamic as its callers read its members.
        /// </summary>
        public static dynamic ToExpando(this string json)
        {
            return JsonConvert.DeserializeObject<ExpandoObject>(json, new ExpandoObjectConverter());
        }

        /// <summary>
        /// The text after the first '?', when the url has one.
        /// </summary>
        public static bool TryGetQueryString(this string url, out string queryString)
        {
            var index = url?.IndexOf('?') ?? -1;
            queryString = index < 0 ? null : url.Substring(index + 1);
            return index >= 0;
        }
    }
}
