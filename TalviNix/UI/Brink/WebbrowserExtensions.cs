/*
 * Shows JSON text in a WebBrowser control by wrapping the HTML-encoded data in a pre block of a
 * generated page that loads formatter.js from the Resources folder under the current working
 * directory.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    public static class WebbrowserExtensions
    {
        public static void NavigateToJson(this WebBrowser browserControl, string jsonData)
        {
            var dir = Directory.GetCurrentDirectory();
            
            var html = $"<html>" +
             "<head>" +
             "<meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\" />" +
             $"<script charset=\"UTF-8\" src=\"file:///{dir}\\Resources\\formatter.js\"></script>" +
             $"<body><pre>{WebUtility.HtmlEncode(jsonData)}</pre></body>" +
             "</html>";
            browserControl.DocumentText = html;
        }
    }
}
