using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// A column of a table model: the properties every layout of the table gets for that column.
/// </summary>
public class BModelKolom : BOpmaakKolom
{
    public BModelKolom(int tabelKolomNr, SDatatype datatype, string naam) : base(tabelKolomNr, datatype, naam)
    {
    }

    public BModelKolom(BOpmaakKolom kolom) : base(kolom)
    {
    }

    /// <summary>
    /// The text a new row gets in this column; empty when the model gives none.
    /// </summary>
    public string _DefaultTekst => (_Eigenschappen.GeefGridEigenschap(EgsID.TypePicDefaultText) as BTGE_Tekst)?._Waarde ?? string.Empty;
}
