namespace TalviNix.BL.Office;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

/// <summary>
/// De geselecteerde regels van een begrotingsgrid als Word-tabel: een kopregel met de kolomnamen
/// van de opmaak en per regel van de selectie een rij met de teksten die de tabel van het grid
/// voor die kolommen geeft.
/// </summary>
public sealed class IxtavoWordTabel
{
    private readonly BSelectie? m_Selectie;
    private readonly IROTabel? m_Tabel;
    private readonly BTabelOpmaak m_Opmaak;

    /// <param name="selectie">De stu-indexen van de regels (een tabel die geen begrotingstabel is: de rijen).</param>
    public IxtavoWordTabel(BSelectie? selectie, IROTabel? tabel, BTabelOpmaak opmaak)
    {
        m_Selectie = selectie;
        m_Tabel = tabel;
        m_Opmaak = opmaak;
    }

    /// <summary>
    /// Zet de tabel achteraan in het Word-document op pad. Zonder selectie of tabel, of als het
    /// bestand geen Word-document is (bijvoorbeeld een .doc-sjabloon), blijft het document zoals het is.
    /// </summary>
    public void Schrijven(string pad)
    {
        if (m_Selectie == null || m_Tabel == null || !new IxtavoWordDocument(pad).IsWordDocument())
            return;

        var kolommen = m_Opmaak.OpmaakKolommen.Where(k => k._Breedte > 0).ToList();
        var tabel = new Table(new TableProperties(new TableBorders(
            new TopBorder { Val = BorderValues.Single, Size = 4 }, new BottomBorder { Val = BorderValues.Single, Size = 4 },
            new LeftBorder { Val = BorderValues.Single, Size = 4 }, new RightBorder { Val = BorderValues.Single, Size = 4 },
            new InsideHorizontalBorder { Val = BorderValues.Single, Size = 4 }, new InsideVerticalBorder { Val = BorderValues.Single, Size = 4 })));
        tabel.Append(Rij(kolommen.Select(k => k._Naam)));
        foreach (int stuIndex in m_Selectie.GeefIndexen())
        {
            int rij = m_Tabel is BBegrotingTabel begrotingTabel ? begrotingTabel.RijIndex(stuIndex) : stuIndex;
            if (rij >= 0 && rij < m_Tabel.AantalRijen())
                tabel.Append(Rij(kolommen.Select(k => m_Tabel.VeldString(k._TabelKolomNr, rij))));
        }

        using var document = WordprocessingDocument.Open(pad, true);
        var body = document.MainDocumentPart!.Document.Body!;
        // Word wil na een tabel nog een alinea; de sectie-eigenschappen blijven de laatste.
        var sectie = body.Elements<SectionProperties>().LastOrDefault();
        if (sectie != null)
        {
            sectie.InsertBeforeSelf(tabel);
            sectie.InsertBeforeSelf(new Paragraph());
        }
        else
        {
            body.Append(tabel, new Paragraph());
        }

        document.MainDocumentPart.Document.Save();
    }

    private static TableRow Rij(IEnumerable<string> teksten) =>
        new(teksten.Select(t => new TableCell(new Paragraph(new Run(new Text(t ?? string.Empty) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve })))));
}
