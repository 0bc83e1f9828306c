using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using TalviNix.Interfaces.Extensions;

using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Control met een titel dat een webpagina of bestand toont in een WebView2.
	/// </summary>
	[ToolboxItem(false)]
	public class BucWebViewer : BucTitel
	{
		public BucWebViewer()
		{
			WebView = new WebView2
			{
				Name = "WebView",
				Location = new Point(0, 0),
				Size = ClientSize,
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
			};
			WebView.CoreWebView2InitializationCompleted += WebView2OnCoreWebView2InitializationCompleted;
			Controls.Add(WebView);
		}

		/// <summary>
		/// De browser die de pagina toont.
		/// </summary>
		[Browsable(false)]
		public WebView2 WebView { get; }

		/// <summary>
		/// Gaat naar het adres; een pad naar een bestand wordt een file-adres. Een leeg of ongeldig
		/// adres toont een lege pagina.
		/// </summary>
		public void Navigate(string url)
		{
			if (string.IsNullOrWhiteSpace(url))
			{
				WebView.Source = new Uri("about:blank");
				return;
			}

			url = url.Trim();
			if (Uri.TryCreate(url, UriKind.Absolute, out Uri? adres))
			{
				WebView.Source = adres;
			}
			else if (File.Exists(url) || Directory.Exists(url))
			{
				WebView.Source = new Uri(Path.GetFullPath(url));
			}
			else if (Uri.TryCreate("https://" + url, UriKind.Absolute, out adres))
			{
				WebView.Source = adres;
			}
		}

		/// <summary>
		/// Terug naar de vorige pagina, als die er is.
		/// </summary>
		public void GoBack()
		{
			if (WebView.CanGoBack)
			{
				WebView.GoBack();
			}
		}

		/// <summary>
		/// Vooruit naar de volgende pagina, als die er is.
		/// </summary>
		public void GoForward()
		{
			if (WebView.CanGoForward)
			{
				WebView.GoForward();
			}
		}

		/// <summary>
		/// Het adres zonder het schema ervoor, om adressen te vergelijken: "https://x/y" wordt "x/y",
		/// "file:///C:/a.pdf" wordt "C:/a.pdf". Een adres zonder schema blijft zoals het is.
		/// </summary>
		protected static string GeefUriWithoutScheme(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return string.Empty;
			}
			int i = url.IndexOf("://", StringComparison.Ordinal);
			if (i < 0)
			{
				return url;
			}
			string rest = url.Substring(i + 3);
			if (url.StartsWith(Uri.UriSchemeFile, StringComparison.OrdinalIgnoreCase) && rest.Length > 2 && rest[0] == '/' && rest[2] == ':')
			{
				rest = rest.Substring(1);
			}
			return rest;
		}

		/// <summary>
		/// Wordt aangeroepen wanneer de browser klaar is om pagina's te tonen (of dat niet kan).
		/// </summary>
		protected virtual void WebView2OnCoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
		{
			if (!e.IsSuccess && e.InitializationException != null)
			{
				_logger.LogExceptionWithMessage(e.InitializationException);
			}
		}
	}
}
