using System;
using System.Drawing;
using System.IO;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Data.Interfaces;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Picture held as stored bytes and as an Image; whichever is missing is built from the other.
    /// </summary>
    public class BPlaatje
    {
        #region Public Properties

        public BBlob _Blob
        {
            get { return m_Blob; }
        }

        public Image _Image
        {
            get
            {
                // Decoded from the bytes on first read, then cached.
                return m_Image ?? (m_Image = MaakImage());
            }
        }

        #endregion Public Properties

        #region Private Fields
        private BBlob m_Blob;
        private Image m_Image;

        private readonly IFileUtilities _fileUtilities;

        #endregion Private Fields
        #region Public Constructors

        /// <summary>
        /// The bytes are kept as given; no decoding happens until _Image is read.
        /// </summary>
        public BPlaatje(byte[] bytes)
        {
            m_Blob = new BBlob(bytes);
            _fileUtilities = IoC.Resolve<IFileUtilities>();
        }

        /// <summary>
        /// The bytes come from saving the image to a temp file, so they are a fresh encoding.
        /// </summary>
        public BPlaatje(Image image)
        {
            m_Image = image;
            _fileUtilities = IoC.Resolve<IFileUtilities>();
            MaakBlob();
        }

        public BPlaatje(string bestand)
        {
            m_Image = Image.FromFile(bestand, true);
            // The blob holds the file's own bytes, not a re-encoded copy of the loaded image.
            FileStream plaatjeStream = new FileStream(bestand, FileMode.Open, FileAccess.Read);
            long plaatjeLengte = plaatjeStream.Length;
            Byte[] bytes = new Byte[plaatjeLengte];
            plaatjeStream.Read(bytes, 0, (int)plaatjeLengte);
            plaatjeStream.Close();
            m_Blob = new BBlob(bytes);
            _fileUtilities = IoC.Resolve<IFileUtilities>();
        }

        #endregion Public Constructors

        #region Private Methods

        private Image MaakImage()
        {
            // The stream is left open: an image from Image.FromStream needs it for as long as it lives.
            MemoryStream stream = new MemoryStream(m_Blob.GeefBytes());
            m_Image = Image.FromStream(stream, true);
            return m_Image;
        }

        private void MaakBlob()
        {
            // plaatje naar een eigen (temp) file zodat we deze kunnen sturen naar db
            // hiervoor doet Save een GDI+ Exception als de desbetreffende file nog in gebruik is.
            // Vandaar dat we de objecten netjes opruimen in deze procedure
            string bestand, pad;
            // A unique temp name keeps parallel saves from colliding.
            bestand = _fileUtilities.MaakUniekTempBestand("plaatje", out pad);
            string uniekBestand = Path.Combine(pad, bestand);
            m_Image.Save(uniekBestand);

            FileStream plaatjeStream = new FileStream(uniekBestand, FileMode.Open, FileAccess.Read);
            long plaatjeLengte = plaatjeStream.Length;
            Byte[] bytes = new Byte[plaatjeLengte];
            plaatjeStream.Read(bytes, 0, (int)plaatjeLengte);
            plaatjeStream.Close();
            // The temp file is removed once its bytes are read.
            File.Delete(uniekBestand);

            m_Blob = new BBlob(bytes);
        }

        #endregion Private Methods
    }
}
