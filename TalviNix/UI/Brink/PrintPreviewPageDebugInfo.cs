/*
 * Writes print-preview page images to disk as JPEG files for inspection, and paints a white
 * rectangle over a given area of a page being printed. Opslaan does nothing unless its fixed debug
 * directory already exists.
 */
namespace TalviNix.UI.Brink
{
	// Literatuur:
	// http://www.codeproject.com/KB/printing/PrintPreviewPhotoAlbum.aspx
	// http://stackoverflow.com/questions/1164793/printdocument-printpreviewdialog-print-to-screen-only

	internal static class PrintPreviewPageDebugInfo
	{
		internal static bool SaveImages;

		internal static void Opslaan(System.Drawing.Printing.PreviewPageInfo[] previewPageInfo)
		{
			// een debug directory moet bestaan
			string directory = @"C:\Temp\PRINT\";

			if (System.IO.Directory.Exists(directory))
			{
				string filename;
				int paginanummer = 0;
				foreach (System.Drawing.Printing.PreviewPageInfo info in previewPageInfo)
				{
					paginanummer++;
					// Pages are numbered from 1 in array order, so the third entry is saved as
					// PAGINA_3.jpg in that directory.
					filename = directory + "PAGINA_" + paginanummer.ToString() + ".jpg";
					info.Image.Save(filename, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
			}
		}

		internal static void FillRect(System.Drawing.Printing.PrintPageEventArgs ppea, System.Drawing.RectangleF kopVoetMarge)
		{
			using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
			{
				// Filling with white covers anything already drawn in that area on this page's
				// Graphics.
				ppea.Graphics.FillRectangle(brush, kopVoetMarge);
			}
		}
	}
}
