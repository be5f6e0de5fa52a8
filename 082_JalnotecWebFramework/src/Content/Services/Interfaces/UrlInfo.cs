/*
 * Holds a URL together with a variant key, a publish time, a content context and an optional
 * linked variant key.
 */
using System;
using Jalnotec.WebFramework.Content.Models;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public class UrlInfo 
    {
        public string Url { get; set; }

        public int VariantKey { get; set; }

        public DateTimeOffset PublishOn { get; set; }

        public ContentContextModel Context { get; set; }

        public int? LinkedVariantKey { get; set; }
    }
}
