using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Webviewer die een pagina of bestand toont op verzoek van een ander venster (zoals het
	/// rapport van de meetstaatmodellen).
	/// </summary>
	[ToolboxItem(false)]
	public class BucWebBrowser : BucWebViewer
	{
		/// <param name="eigenaar">Het venster waarin de browser getoond wordt; null als de aanroeper hem zelf plaatst.</param>
		public BucWebBrowser(Control? eigenaar)
		{
			eigenaar?.Controls.Add(this);
		}

		/// <summary>
		/// Toont het adres of bestand; de aanvrager krijgt de focus terug zodat hij verder kan werken.
		/// </summary>
		public void GaNaarUrl(string url, Control aanvrager)
		{
			Navigate(url);
			aanvrager?.Focus();
		}
	}
}
