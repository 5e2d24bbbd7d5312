using System;

namespace PrineRex.Utils.Parse
{
    public static class URLUtils
    {
        /// <summary>
        /// The decoded value of key in the query of a full URL or of a bare query string ("?a=1&b=2"
        /// or "a=1&b=2"); empty when the key is not there.
        /// </summary>
        public static string GetQueryValue(string url, string key)
        {
            var query = url.Substring(url.IndexOf('?') + 1).Split('#')[0];
            foreach (var pair in query.Split('&'))
            {
                var parts = pair.Split(new[] { '=' }, 2);
                if (parts[0] == key)
                    return parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
            }
            return string.Empty;
        }
    }
}
