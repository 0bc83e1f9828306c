/*
 * Declares the operations for opening budget files of many kinds. Most return IBegrotingDb or
 * IBegroting, so the caller receives the opened object; the void ones return nothing. Several
 * overloads differ only by one extra bool. Two overloads report their status differently: one
 * takes the database by ref and returns a bool, the other returns a (succes, geopend) tuple.
 */
using System.Windows.Forms;


using TalviNix.BL;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite;
using TalviNix.UI.Brink;


namespace TalviNix.UI.Programma.Services
{
  public interface IOpenBestandService
  {
    IBegrotingDb OpenAlsNieuweTradBegroting (IBegroting begroting);
    /// <summary>
    /// Takes the caller's OpenFileDialog, so the dialog's settings come from the caller.
    /// </summary>
    IBegrotingDb OpenImportBestand (OpenFileDialog ofDlg, ImportBestandType gewensteBestandTypen, string registry_dirkey);
    void OpenPricatBegrotingen ();
    void OpenRawBegroting ();
    void OpenStabuBegroting ();
    void OpenTekstBegroting ();
    /// <summary>
    /// Has the same parameter list as the next overload, so only the name tells them apart.
    /// </summary>
    IBegrotingDb OpenTradBegrotingNoException (bool referentieBgr, bool laatZien, string altdlgtitel);
    IBegrotingDb OpenTradBegroting (bool referentieBgr, bool laatZien, string altdlgtitel);
    IBegrotingDb OpenTradBegroting (bool referentieBgr, bool laatZien, string altdlgtitel, bool refer);
    /// <summary>
    /// bgrDb is passed by ref, so the method can replace the caller's reference as well as return a
    /// bool.
    /// </summary>
    bool OpenTradBegroting (ref IBegrotingDb bgrDb, BGridChild.EBestandMode mode, bool laatZien);
    BegrotingDb OpenTradXmlBegroting ();
    void OpenCufXmlBegrotingen ();
    (bool succes, bool geopend) OpenTradBegroting (string naam, bool alleenLezen);
    IBegrotingDb OpenReferentieBegroting (bool laatBgrZien);
    IBegrotingDb OpenReferentieBegroting (bool laatBgrZien, bool refer);
    IBegroting OpenFoxProBegroting (string bestand);
    IBegroting OpenSQLiteBegroting (string bestand);
    void OpenTechniekNederlandTekst ();
    void OpenXtbBestanden ();
    bool OpenHistorieBegroting (string histnaam, bool alleenLezen);
    bool OpenHistorieBestand (string naam);
  }
}
