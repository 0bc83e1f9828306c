/*
 * Connects a grid to stored table layouts through a layout database made at construction, and
 * tracks the current layout by its id in m_Id. An id above 0 is a stored layout; -1 selects the
 * default template kept in m_StandaardSjabloon. Inlezen picks a layout by name or by a digit
 * shortcut, validates it against the table and sets m_Id only when it fits, else falls back to the
 * default. Opslaan writes changes back, asking for a name in a dialog when needed. Database errors
 * are logged and mostly shown in a message box rather than thrown. LeesClipboard pastes
 * tab-separated clipboard text into table cells by layout column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Data.Exceptions;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;

using Microsoft.Extensions.Logging;

using ProjectResources = TalviNix.UI.ProjectResources;

namespace TalviNix.UI.Brink
{
  /// <summary>
  /// Mechanisme voor het herkennen van de manier van opmaken (grid en kolommen) van tabellen.
  /// </summary>
  public class BTabelOpmaakUi : IOpmaakUi
  {
    /// <summary>
    /// An id equal to this makes _Opmaak and _IsStandaardOpmaak use m_StandaardSjabloon instead of
    /// the database.
    /// </summary>
    private const int c_IdStandaardOpmaak = -1;
    private readonly ITabelOpmaakDb m_OpmaakDb;
    private BOpmaakSjabloon m_StandaardSjabloon;
    /// <summary>
    /// Starts at 0. With 0, _Opmaak is null and the name and description texts are empty.
    /// </summary>
    private int m_Id;

    /// <summary>
    /// A stored layout is read from the database on each access. The default id gives
    /// m_StandaardSjabloon's layout, and any other id gives null.
    /// </summary>
    public BTabelOpmaak _Opmaak
    {
      get
      {
        if (m_Id > 0)
        {
          if (m_OpmaakDb != null)
            return m_OpmaakDb.LeesTabelOpmaak(m_Id);
        }
        else
        if (m_Id == c_IdStandaardOpmaak)
          return m_StandaardSjabloon.Opmaak;

        return null;
      }
    }

    protected ITabelOpmaakDb _OpmaakDb => m_OpmaakDb;

    public BTabelModel _Model => m_OpmaakDb._Model;

    protected BOpmaakSjabloon _OpmaakSjabloon
    {
      get
      {
        // Any negative id counts as the default here, while _Opmaak and _IsStandaardOpmaak accept
        // only exactly -1. An id of 0 is passed on to the database.
        if (m_Id < 0)
          return m_StandaardSjabloon;
      
        return m_OpmaakDb.GeefOpmaakSjabloon(m_Id);
      }
    }

    public string _Naam
    {
      get
      {
        // Empty for the default layout, before a layout was chosen, or when the database has no
        // template for the id.
        if (m_OpmaakDb != null && m_Id > 0)
        {
          BOpmaakSjabloon opmaakSjabloon = m_OpmaakDb.GeefOpmaakSjabloon(m_Id);
          if (opmaakSjabloon != null)
            return opmaakSjabloon.Naam;
        }
        return string.Empty;
      }
    }

    public BucBeheerModellen.ESjabloonBeheer _SjbMode => BucBeheerModellen.ESjabloonBeheer.ProgrammaModel;

    public string _Omschrijving
    {
      get
      {
        if (m_Id > 0)
        {
          BOpmaakSjabloon opmaakSjabloon = m_OpmaakDb.GeefOpmaakSjabloon(m_Id);
          if (opmaakSjabloon != null)
            return opmaakSjabloon.Omschrijving;
        }
        return string.Empty;
      }
    }

    public int _Sneltoets
    {
      get
      {
        if (m_Id > 0)
        {
          BOpmaakSjabloon opmaakSjabloon = m_OpmaakDb.GeefOpmaakSjabloon(m_Id);
          if (opmaakSjabloon != null)
            return opmaakSjabloon.Sneltoets;
        }
        // -1 stands for "no shortcut" when there is no stored layout to ask.
        return -1;
      }
    }

    public bool _IsStandaardOpmaak => m_Id == c_IdStandaardOpmaak;

    public static string _StandaardOpmaakNaam => ProjectResources.BRNaamloos;

    protected readonly ITabelOpmaakDbMaker _tabelOpmaakDbMaker = IoC.Resolve<ITabelOpmaakDbMaker>();
    private readonly ILogger<BTabelOpmaakUi> _logger = IoC.ResolveLogger<BTabelOpmaakUi>();

    public BTabelOpmaakUi()
    {
      m_OpmaakDb = _tabelOpmaakDbMaker.MaakTabelOpmaakDb();
    }

    public BTabelOpmaakUi(string locatie, bool zipFormaat)
    {
      m_OpmaakDb = _tabelOpmaakDbMaker.MaakTabelOpmaakDb(locatie, zipFormaat, Configuratie.ConfiguratieHelper.DefaultDatabaseType);
    }

    public ITabelOpmaakDb GeefOpmaakDb()
    {
      return m_OpmaakDb;
    }

    public bool BetreftTabel(IROTabel tabel)
    {
      if (m_OpmaakDb == null)
        return false;
      return m_OpmaakDb.BetreftTabel(tabel);
    }
    

    public void ConversieNaarXml(IWin32Window owner, string xmlnaam, IList<IMeetstaatModelListItem> modellen, BTabelOpmaak.EOpmaakXmlVersie doelVersie)
    {
      var opmaakXml = new BOpmaakXml(this, owner, doelVersie);
      opmaakXml.SchrijfXml(xmlnaam, modellen);
    }

    public void ConversieNaarXml(IWin32Window owner, string xmlNaam, string tabelSoort, string tabelNaam, IList<BOpmaakSjabloon> opmaakSjablonen,
                                  BTabelOpmaak.EOpmaakXmlVersie doelVersie)
    {
      var opmaakXml = new BOpmaakXml(this, owner, doelVersie);
      opmaakXml.SchrijfXml(xmlNaam, tabelSoort, tabelNaam, opmaakSjablonen);
    }

    public void ConversieVanXml(IWin32Window owner, string xmlnaam)
    {
      var opmaakXml = new BOpmaakXml(this, owner);
      opmaakXml.LeesXml(xmlnaam);
    }

    public virtual List<BOpmaakSjabloon> GeefTabelOpmaken(string tabelsoort, string tabelnaam, bool verversen)
    {
      List<BOpmaakSjabloon> tabelOpmaken;

      try
      {
        using (new BZandloper())
        {
          // On a database error below, the user sees the message and gets an empty list, so
          // callers never receive null from here.
          tabelOpmaken = m_OpmaakDb.GeefTabelOpmaken(tabelsoort, tabelnaam, verversen);
        }
      }
      catch (DbException ex)
      {
        _logger.LogExceptionWithMessage(ex);
        MessageBox.Show(ex.Message, ProjectResources.BRB0733, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        tabelOpmaken = new List<BOpmaakSjabloon>();
      }

      // Developer hook: SQL is generated only with the debug flag on, for table type "bgr" with an
      // empty table name, when the database is the FoxPro implementation.
      if (UI.DeveloperDebugGenerateOpmakenSql.GenerateSql && tabelsoort == "bgr" && tabelnaam == ""
          && m_OpmaakDb is TabelOpmaakFoxPro)
      {
        UI.DeveloperDebugGenerateOpmakenSql.Generate(m_OpmaakDb as TabelOpmaakFoxPro);
      }

      return tabelOpmaken;
    }

    public IList<BOpmaakSjabloon> GeefTabelOpmaken(string tabelSoort, string tabelNaam)
    {
      return GeefTabelOpmaken(tabelSoort, tabelNaam, true);
    }

    public IList<BOpmaakSjabloon> GeefTabelOpmaken(bool verversen)
    {
      return GeefTabelOpmaken(null, null, verversen);
    }

    public BTabelOpmaak Inlezen(IROTabel tabel, Keys sneltoetsKey)
    {
      if (m_OpmaakDb == null)
        return null;

      // Keys.D0 to Keys.D9 are consecutive values, so subtracting D0 gives the digit; for example
      // Keys.D3 gives 3. Other keys, the numeric keypad included, fall outside 0 to 9 and return
      // null.
      int sneltoets = sneltoetsKey - Keys.D0;
      if (sneltoets < 0 || sneltoets > 9)
        return null;

      BTabelOpmaak opmaak = null;
      try
      {
        using (new BZandloper())
        {
          foreach (var opmaakSjabloon in m_OpmaakDb.GeefTabelOpmaken(false))
          {
            // Layouts with another shortcut are skipped, and so is the layout already shown, so
            // its own digit does not reload it.
            if (opmaakSjabloon.Sneltoets != sneltoets || opmaakSjabloon.Id == m_Id)
              continue;

            opmaak = m_OpmaakDb.LeesTabelOpmaak(opmaakSjabloon);
            // Only the first other layout with the digit is tried; the loop ends after it in every
            // case. A layout that does not read or does not validate gives null and leaves m_Id as
            // it was.
            if (opmaak == null)
              break;
            opmaak.ValideerOpmaak(tabel);
            if (opmaak._ValideOpmaak)
            {
              m_Id = opmaakSjabloon.Id;
              break;
            }
            opmaak = null;
            break;
          }
        }
      }
      catch (DbException ex) when (ex is not OpmaakDatabaseBezetException)
      {
        _logger.LogExceptionWithMessage(ex);
        MessageBox.Show(ex.Message, string.Format(ProjectResources.BRB0734, sneltoets), MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation);
      }

      return opmaak;
    }

    public BTabelOpmaak Inlezen(IROTabel tabel, string opmaakNaam, bool verplichtenaam)
    {
      // An empty name means the unnamed default layout's name.
      if (string.IsNullOrEmpty(opmaakNaam))
        opmaakNaam = _StandaardOpmaakNaam;

      BOpmaakSjabloon opmaakSjabloon = null;
      bool gevonden = false;

      try
      {
        opmaakSjabloon = m_OpmaakDb.LeesTabelOpmaak(tabel, opmaakNaam);
        if (opmaakSjabloon != null)
        {
          gevonden = true; // gevonden
        }
        else if (!verplichtenaam)
        {
          // Without a required name, the first template that is not a model template is taken,
          // else the very first one. gevonden is set only when reading it yields a layout, and the
          // layout below is then taken from the template.
          var opmaken = m_OpmaakDb.GeefTabelOpmaken(false);
          if (opmaken.Count > 0)
          {
            // Probeer \u00E9\u00E9n te vinden die geen model-opmaak is
            foreach (var opmaak in opmaken)
            {
              if (opmaak.IsModelSjabloon == false)
              {
                opmaakSjabloon = opmaak;
                break;
              }
            }
            if (opmaakSjabloon == null) // Anders gewoon de eerste
              opmaakSjabloon = opmaken[0];

            gevonden = m_OpmaakDb.LeesTabelOpmaak(opmaakSjabloon) != null;
          }
        }
      }
      catch (DbException ex)
      {
        _logger.LogExceptionWithMessage(ex);
        MessageBox.Show(ex.Message, string.Format(ProjectResources.BRB0735, opmaakNaam), MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation);
      }

      // With a table, the layout must pass ValideerOpmaak before m_Id changes; without a table it
      // is accepted as it is.
      if (gevonden)
      {
        var opmaak = opmaakSjabloon.Opmaak;

        // Nu ook valideren of deze tabelopmaak bij de tabel past
        if (tabel != null)
        {
          opmaak.ValideerOpmaak(tabel);
          if (opmaak._ValideOpmaak)
          {
            m_Id = opmaakSjabloon.Id;
            return opmaak;
          }
        }
        else
        {
          m_Id = opmaakSjabloon.Id;
          return opmaak;
        }
      }

      // Niet gevonden of niet valide: de standaard opmaak
      m_StandaardSjabloon = m_OpmaakDb.StandaardOpmaak(tabel, opmaakNaam, false);
      // Not found, unreadable or not fitting the table all lead here: the database's default
      // template for this table and name becomes current, and m_Id takes its id.
      m_Id = m_StandaardSjabloon.Id;
      return m_StandaardSjabloon.Opmaak;
    }

    public BOpmaakSjabloon KopieerOpmaakSjabloon(bool inclOpmaak)
    {
      // The default layout has no stored id, so it is copied from the template held in memory.
      if (_IsStandaardOpmaak)
        return new BOpmaakSjabloon(m_StandaardSjabloon, inclOpmaak);
      else
        return m_OpmaakDb.KopieerOpmaakSjabloon(m_Id, inclOpmaak);
    }
    
    public void ModelOpslaan(BTabelModel tabelModel, IROTabel tabel)
    {
      m_OpmaakDb.SchrijfTabelModel(tabelModel, tabel);
    }

    public bool Opslaan(BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen)
    {
      return Opslaan(wijzigSjabloon, opslaanAls, ref opgeslagen, false);
    }

    public bool Opslaan(BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen, bool allesoverschrijven)
    {
      // A plain save of an unchanged template returns true without touching the database or
      // opgeslagen.
      if (!opslaanAls && wijzigSjabloon._MutatieStatus == BewaarItemMutatieStatus.Origineel)
        return true;

      // A missing name, or one equal to the unnamed name (case-insensitive), must be replaced
      // before the layout can be stored.
      bool naamIsLeeg = wijzigSjabloon.Naam == null || wijzigSjabloon.Naam.Length == 0
        || string.Compare(wijzigSjabloon.Naam, _StandaardOpmaakNaam, true) == 0;

      bool result = true;
      try
      {
        using (new BZandloper())
        {
          // && binds tighter than ||. The dialog therefore appears for "save as" without
          // overwrite-all, and whenever the name is empty, even with allesoverschrijven.
          if (opslaanAls && !allesoverschrijven || naamIsLeeg)
          {
            // Er moet een naam ingevuld worden
            using (BOpmaakOpslaanDlg opmaakOpslaanDlg = new BOpmaakOpslaanDlg())
            {
              opmaakOpslaanDlg._Omschrijving = wijzigSjabloon.Omschrijving;
              opmaakOpslaanDlg._Naam = wijzigSjabloon.Naam;
              // A separate layout database, set to the current template's table name and type, is
              // used only to list existing layouts so the dialog can check the new name is unique.
              var opmaakDb = _tabelOpmaakDbMaker.MaakTabelOpmaakDb();
              opmaakDb.TabelNaam = _OpmaakSjabloon.TabelNaam; // nodig voor uniciteitscontrole naam bij opslaan als
              opmaakDb.TabelSoort = _OpmaakSjabloon.TabelSoort; // nodig voor uniciteitscontrole naam bij opslaan als
              opmaakOpslaanDlg.OpmaakVzl(opmaakDb.GeefTabelOpmaken(true));
              bool klaar = false;
              do
              {
                string fouttekst = null;
                // The dialog repeats until Cancel or a successful write. A DbException on writing
                // shows its message under the entered name and asks again.
                DialogResult dlres = opmaakOpslaanDlg.ShowDialog();
                BZandloper.Herstellen();
                try
                {
                  if (dlres == DialogResult.Cancel)
                  {
                    klaar = true;
                    result = false; // Niet opgeslagen, dus resultaat false
                  }
                  else
                  {
                    // Als de naam wordt overschreven hoef je alleen het id op te halen,
                    // anders het id op te halen én de wijzigingen op te slaan
                    wijzigSjabloon.Omschrijving = opmaakOpslaanDlg._Omschrijving;
                    // The same name is a plain write; a new name writes as a copy, using the
                    // dialog's overwrite choice. Both make m_Id the returned id, so this object
                    // then points at the saved layout.
                    if (wijzigSjabloon.Naam == opmaakOpslaanDlg._Naam)
                      m_Id = m_OpmaakDb.SchrijfTabelOpmaak(wijzigSjabloon);
                    else
                    {
                      wijzigSjabloon.Naam = opmaakOpslaanDlg._Naam;
                      m_Id = m_OpmaakDb.SchrijfTabelOpmaakAls(wijzigSjabloon, opmaakOpslaanDlg._Overschrijven);
                    }
                    opgeslagen = true;
                    klaar = true;
                  }
                }
                catch (DbException ex)
                {
                  _logger.LogExceptionWithMessage(ex);
                  fouttekst = ex.Message;
                }

                if (fouttekst != null)
                  MessageBox.Show(fouttekst, opmaakOpslaanDlg._Naam);
              } while (!klaar);
            }
          }
          else
          {
            // A plain save does not change m_Id.
            m_OpmaakDb.SchrijfTabelOpmaak(wijzigSjabloon, allesoverschrijven);
            opgeslagen = true;
          }
        }
      }
      catch (DbException ex) when(ex is not OpmaakBestaatReedsException)
      {
        // OpmaakBestaatReedsException is not caught here and reaches the caller. Other errors are
        // titled as a save-as or a save failure.
        _logger.LogExceptionWithMessage(ex);
        string tekst = string.Format(opslaanAls ? ProjectResources.BRB0714 : ProjectResources.BRB0715,
          wijzigSjabloon.Naam);
        result = false;
        MessageBox.Show(ex.Message, tekst, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }

      // opgeslagen is a ref value, so a true set by the caller before this call also leads to
      // MutatieVerwerkt.
      if (opgeslagen)
        wijzigSjabloon.MutatieVerwerkt();

      return result;
    }

    public bool HernoemOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam)
    {
      // Templates without a stored id, such as the default, are not renamed and give false.
      if (opmaakSjabloon.Id <= 0)
        return false;

      return m_OpmaakDb.HernoemTabelOpmaak(opmaakSjabloon, naam);
    }

    public void VerwijderOpmaak(int id)
    {
      try
      {
        // Ids of 0 or below are ignored.
        if (id > 0)
        {
          m_OpmaakDb.VerwijderOpmaak(id);
        }
      }
      catch (DbException ex)
      {
        _logger.LogExceptionWithMessage(ex);
        MessageBox.Show(ex.Message, ProjectResources.BRB0716, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    public void Verversen()
    {
      if (m_OpmaakDb != null)
      {
        try
        {
          using (new BZandloper())
          {
            m_OpmaakDb.Verversen(m_Id);
          }
        }
        catch (DbException ex)
        {
          // Refresh errors are only logged, never shown to the user.
          _logger.LogExceptionWithMessage(ex);
        }
      }
    }

    static public IOpmaakUi MaakOpmaakUi()
    {
      // Dit is een creational pattern met Factory method
      return new BTabelOpmaakUi();
    }

    public static Color VertaalFLkleur(int kleur)
    {
      // The integer is read as ARGB and rebuilt with red and blue swapped. The three-argument
      // overload makes the result opaque. For example 0x0000FF, blue when read as ARGB, becomes
      // pure red.
      var c = Color.FromArgb(kleur);
      return Color.FromArgb(c.B, c.G, c.R);
    }

    protected static readonly ILogboek _logboek = IoC.Resolve<ILogboek>();

    public static int LeesClipboard(IFCTabel tabel, BTabelOpmaak opmaak, int eersteRij, int eersteKolom,
      out int logboekMeldingen, BRijToegevoegdDoorPlakkenDlgte rijToegevoegdDoorPlakkenDlgte)
    {
      logboekMeldingen = 0;

      // A start row past the end of the table pastes nothing and returns 0.
      if (eersteRij >= tabel.AantalRijen())
        return 0;

      var clipboardManager = IoC.Resolve<IClipboardManager>();
      string data;
      bool geenDataInClipboard;
      data = clipboardManager.TryLezen<string>(out geenDataInClipboard, true);
      if (geenDataInClipboard)
        return 0;

      if (string.IsNullOrEmpty(data))
        return 0;

      // The text is converted to Windows-1252 first; a null result pastes nothing.
      data = EncodeNaarWindows1252.Instance.StringNaarWindows1252(data);
      if (data == null)
        return 0;

      // Splitting on both CR and LF with RemoveEmptyEntries treats CRLF as one break and drops
      // blank lines, so they add no rows.
      var rijen = data.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

      int kolom = eersteKolom;
      // Two or more lines are pasted as a block from the first layout column; a single line starts
      // at eersteKolom.
      if (rijen.Length >= 2) // plaktabel
        kolom = 0;

      int aantalOpmaakKolommen = opmaak.AantalKolommen();
      int rij = eersteRij;
      int aantalRijen = tabel.AantalRijen();

      var bijzonderetabel = tabel as IBijzondereTabel;
      int aantalAdditioneleKolommen = 1;
      if (bijzonderetabel != null && bijzonderetabel.BijzondereKolom("dubbelplakken", null) >= 0)
      {
        // With a "dubbelplakken" special column, each line's items are written in two passes, and
        // only the last pass (number 0) logs truncations.
        aantalAdditioneleKolommen = 2;
      }

      var plaktabel = tabel as IPlakTabel;
      if (plaktabel != null)
      {
        // Hiermee wordt dus een plaktabel afgehandeld
        kolom = 0;
      }
      // While eerste is true, a row is added or located before the line is written. It starts
      // false only for a single line pasted from a column other than 0 into an ordinary table,
      // which then fills the current row. Every later line is true again.
      bool eerste = kolom == 0;

      foreach (string rr in rijen)
      {
        var items = rr.Split('\t');
        if (eerste)
        {
          if (plaktabel == null)
          {
            // A row is inserted at rij. When _sNaRegelToevoegen is below 1, true is passed and rij
            // stays; from 1 up, false is passed and rij moves one row down.
            tabel.RijToevoegen(rij, BGridChild._sNaRegelToevoegen < 1);
            if (BGridChild._sNaRegelToevoegen >= 1)
              rij++;
          }
          else
          {
            // A paste table chooses the target row itself from the layout and the line's items.
            rij = plaktabel.GeefRijNr(opmaak, items);
          }
          eerste = false;
        }
        
        for (int bijzonderekolomnr = aantalAdditioneleKolommen - 1;
             bijzonderekolomnr >= 0;
             bijzonderekolomnr--)
        {
          foreach (string item in items)
          {
            // De SQL lengte van de kolommen na de laatste opmaakkolom zijn niet gedefinieerd.
            // Vandaar de test op kolom < aantalOpmaakKolommen...
            if (kolom < aantalOpmaakKolommen && item != string.Empty)
            {
              var opKolom = opmaak.GeefKolom(kolom);
              // Each item goes to the layout column at its position and is written to that
              // column's table column number. Layout order therefore decides the target, and items
              // past the last layout column are skipped but still advance kolom.
              switch (opKolom._Datatype._Datatype)
              {
                case EDatatype.Boolean:
                {
                  // Booleans are stored as integers; an item that does not parse leaves the cell
                  // unchanged.
                  if (!short.TryParse(item, out var v))
                    break;
                  tabel.VeldInteger(opKolom._TabelKolomNr, rij, v);
                  break;
                }

                case EDatatype.Datum:
                {
                  var datumtijd = item.ToDateTime();
                  tabel.VeldDatum(opKolom._TabelKolomNr, rij, datumtijd);
                  break;
                }

                case EDatatype.Double:
                case EDatatype.Integer:
                {
                  // Per-mille columns are parsed with PercTryToDouble and others with TryToDouble.
                  // Items that fail to parse are skipped.
                  if (opKolom._Datatype._DoubleType == EDoubleType.MetKommaEnPromille)
                  {
                    if (!item.PercTryToDouble(out var r))
                      break;
                    tabel.VeldDouble(opKolom._TabelKolomNr, rij, r);
                  }
                  else
                  {
                    if (!item.TryToDouble(out var r))
                      break;
                    tabel.VeldDouble(opKolom._TabelKolomNr, rij, r);
                  }

                  break;
                }

                case EDatatype.Tekst:
                {
                  string tekst = item;
                  int lengte = opKolom._Datatype._Lengte;
                  // A length of 0 falls back to the column's width property as the maximum length.
                  // If that is 0 too, the text is not cut.
                  if (lengte == 0)
                  {
                    var iget = opKolom._Eigenschappen.GeefGridEigenschap(EgsID.BreedteVanKolom) as BTGE_Integer;
                    if (iget != null)
                      lengte = iget._Waarde;
                  }

                  // Hier worden geknipte teksten gelogd
                  if (lengte != 0 && !string.IsNullOrEmpty(tekst))
                  {
                    if (tekst.Length > lengte)
                    {
                      tekst = tekst.Substring(0, lengte);
                      
                      // Each cut item is logged once, on the last pass, and counted in
                      // logboekMeldingen for the caller.
                      if (bijzonderekolomnr == 0)
                      {
                        var melding = string.Format(ProjectResources.BRB0737, item, opKolom._Naam, tekst);
                        logboekMeldingen++;
                        _logboek.Toevoegen(string.Empty, melding);
                      }
                    }
                  }

                  var waar = 1;
                  if (bijzonderetabel != null)
                  { 
                    // A special table can block the write: BijzondereKolom returning 0 leaves the
                    // cell unchanged.
                    waar = bijzonderetabel.BijzondereKolom(opKolom._Naam, tekst);
                  }

                  if (waar != 0)
                    tabel.VeldString(opKolom._TabelKolomNr, rij, tekst);

                  break;
                }
              }
            }

            kolom++;
          }

          // kolom is reset after each pass, so the next pass and the next line start at the first
          // layout column.
          kolom = 0;
        }

        eerste = true;
        // The callback gets rij + 1 after every line.
        if (rijToegevoegdDoorPlakkenDlgte != null)
          rijToegevoegdDoorPlakkenDlgte(rij + 1);
      }

      // The result counts the rows the table gained, not the lines pasted. A paste table that only
      // locates existing rows can return 0.
      return tabel.AantalRijen() - aantalRijen;
    }
  }
}
