/*
 * Holds two Guid-keyed lookups mapping URL strings or integer variant keys to lists of UrlInfo.
 */
using System;
using System.Collections.Generic;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    internal class UrlDictionaries
    {
        public Dictionary<Guid, Dictionary<string, IList<UrlInfo>>> UrlKeyMap;
        public Dictionary<Guid, Dictionary<int, IList<UrlInfo>>> VariantKeyMap;
    }
}
