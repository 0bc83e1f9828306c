/*
 * Reads the rendered page body from a WebView2 control and takes the value of the _csrf_token
 * input from it. An empty string is returned whenever a marker cannot be found.
 */
using Microsoft.Web.WebView2.Core;
using System.Text.RegularExpressions;

namespace TalviNix.UI.Extensions
{
    public static class CoreWebView2Extensions
    {
        public static async Task<string> GetCsrfCode(this CoreWebView2 coreWebView2)
        {
            return FindCsrf(await GetPageSource(coreWebView2));
        }

        public static async Task<string> GetPageSource(this CoreWebView2 coreWebView2)
        {
            return Regex.Unescape(await coreWebView2.ExecuteScriptAsync("document.body.outerHTML"));
        }

        private static string FindCsrf(string data)
        {
            if (string.IsNullOrEmpty(data))
                return string.Empty;

            var start = data.IndexOf("name=\"_csrf_token\"");
            if (start < 0)
                return string.Empty;

            start = data.IndexOf("value=\"", start);
            if (start < 0)
                return string.Empty;

            start += 7; // 7 = length of 'value="'
            var end = data.IndexOf("\"", start + 10); // 10 = minimum length of the target token
            // IndexOf returns -1 when no closing quote exists, which is the only way end can fall
            // below start, since any hit is at least start + 10.
            if (end < start)
                return string.Empty;

            return data.Substring(start, end - start);
        }
    }
}
