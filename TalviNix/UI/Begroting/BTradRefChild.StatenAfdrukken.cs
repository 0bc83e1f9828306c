/*
 * Prints budget views and opens measurement sheets for the active budget row. Each print path
 * builds a print object, shows its options dialog and, on OK, attaches the object's print handlers
 * to the shared BChild._PrintDocument. It then calls BChild.Afdrukken and detaches the handlers
 * again, so a later print does not also fire them. The meetstaat path also changes the shared
 * document's margins and orientation and restores them afterwards. Other members convert the
 * budget between traditional and element layouts after a confirmation, open or create the
 * measurement sheet that fits the active row's measurement provider, and propose a save-as name.
 */
#nullable disable
using TalviNix.Interfaces.Extensions;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.MetenInBim;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting.Afdrukken;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Beheer;
using TalviNix.UI.Brink;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Modulen.Meten;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting;

public partial class BTradRefChild : BGridChild, IBTradRefChild
{
    #region Methoden

    #region Afdrukken
    /// <summary>
    /// Nothing is printed or changed unless the dialog returns OK. The layout property
    /// Meetstaat_ZijdeAfdrukken stores the orientation as 0 for portrait and 1 for landscape, and
    /// it is kept in step with the option chosen in the dialog.
    /// </summary>
    private void DoeMstAfdrukken(BPrintDoc.AfdrukType afdrukType, BPrintMeetstaat printMeetstaat)
    {
        BChild._PrintDocument.DocumentName = m_BegrotingUi.BegrotingNaam();
        printMeetstaat._PrintDialog = _PrintDialog;
        printMeetstaat._PrintDocument = BChild._PrintDocument;
        IOpmaakUi opmaak = GeefOpmaak(EViewKey.KlassiekGrid);

        using BPrintMeetstaatDlg printMeetstaatDlg = new(printMeetstaat, afdrukType, opmaak);
        if (printMeetstaatDlg.ShowDialog(this) == DialogResult.OK)
        {
            // -1 means the layout has no ZijdeAfdrukken property, so the portrait branch writes
            // nothing. The landscape branch still writes 1 when a layout is loaded, because -1 !=
            // 1.
            int origineel = -1;
            BToegepasteGridEigenschap toegepasteGridEigenschap = opmaak._Opmaak._Eigenschappen.GeefGridEigenschap(EgsID.Meetstaat_ZijdeAfdrukken);
            if (toegepasteGridEigenschap != null)
                origineel = ((BTGE_Integer)toegepasteGridEigenschap)._Waarde;

            // Orientation is only taken from the dialog when no budget rows are printed with the
            // sheets. Otherwise the document keeps its current Landscape value.
            if (printMeetstaat._BgrRegelsAfdrukken == BPrintMeetstaat.EBgrRegelsAfdrukken.Geen)
            {
                IROTabel rotab = _UcBegroting._UcGrid._Tabel;
                // The layout is read from the grid's table only when the print object has none yet
                // and a table exists, so a layout set earlier is not overwritten.
                if (rotab != null && printMeetstaat._Opmaak == null)
                    printMeetstaat._Opmaak = opmaak.Inlezen(rotab, printMeetstaat._OpmaakNaam, false);

                // Example: the stored value is 0 and the user picks Liggend. huidige becomes 1,
                // origineel (0) != 1, so the property is changed to 1.
                int huidige = 0;
				switch (printMeetstaat._MtstAfdrukOptie)
				{
					case BPrintDoc.EPrintOrienatie.Staand:
						BChild._PrintDocument.DefaultPageSettings.Landscape = false;
						if (origineel != -1 && printMeetstaat._Opmaak != null)
						{
							printMeetstaat._Opmaak._Eigenschappen.Wijzigen(EgsID.Meetstaat_ZijdeAfdrukken, huidige);
							origineel = huidige;
						}
						break;
					case BPrintDoc.EPrintOrienatie.Liggend:
						BChild._PrintDocument.DefaultPageSettings.Landscape = true;
						huidige = 1;
						if (origineel != 1 && printMeetstaat._Opmaak != null)
						{
							printMeetstaat._Opmaak._Eigenschappen.Wijzigen(EgsID.Meetstaat_ZijdeAfdrukken, huidige);
							origineel = huidige;
						}
						break;
				}
			}

			// The document is shared by all print paths, so its margins and orientation are saved
			// here and put back after Afdrukken returns.
			PrintDocument printDocumentOrigineel = BChild._PrintDocument;
			Margins marginsOrigineel = printDocumentOrigineel.DefaultPageSettings.Margins;
			int marginRight = marginsOrigineel.Right;
			int marginTop = marginsOrigineel.Top;
			int marginLeft = marginsOrigineel.Left;
			int marginBottom = marginsOrigineel.Bottom;
			bool blnLandscape = printDocumentOrigineel.DefaultPageSettings.Landscape;

			int leftMarge = printDocumentOrigineel.DefaultPageSettings.Margins.Left;
			int bottomMarge = printDocumentOrigineel.DefaultPageSettings.Margins.Bottom;
			int rightMarge = printDocumentOrigineel.DefaultPageSettings.Margins.Right;
			int topMarge = printDocumentOrigineel.DefaultPageSettings.Margins.Top;

			// Only the bottom and right margins are clamped, and only for this print. A bottom
			// margin of -5 is printed as 0 and restored to -5 afterwards. Left and top are written
			// back unchanged.
			if (bottomMarge < 0)
			    bottomMarge = 0;

			if (rightMarge < 0)
			    rightMarge = 0;

			printDocumentOrigineel.DefaultPageSettings.Margins.Left = leftMarge;
			printDocumentOrigineel.DefaultPageSettings.Margins.Bottom = bottomMarge;
			printDocumentOrigineel.DefaultPageSettings.Margins.Right = rightMarge;
			printDocumentOrigineel.DefaultPageSettings.Margins.Top = topMarge;

			// The options are stored before the handlers are attached and before Afdrukken runs.
			printMeetstaat.BewaarPrintOpties();

			// The delegates are kept in locals so that the same instances can be removed with -=
			// after printing.
			PrintEventHandler eventHandlerBijBeginPrint = new(printMeetstaat.BijBeginPrint);
			PrintEventHandler eventHandlerBijEindePrint = new(printMeetstaat.BijEindePrint);
			PrintPageEventHandler eventHandlerBijPrintPage = new(printMeetstaat.BijPrintPage);
			BChild._PrintDocument.BeginPrint += eventHandlerBijBeginPrint;
			BChild._PrintDocument.EndPrint += eventHandlerBijEindePrint;
			BChild._PrintDocument.PrintPage += eventHandlerBijPrintPage;
			// The currency sign comes from the budget's base currency and must be set before
			// Afdrukken, which drives the page handlers.
			BDocValuta bDocValuta = GeefBegroting()._BasisValuta;
			printMeetstaat._ValutaTeken = bDocValuta._Teken;
			BChild.Afdrukken(afdrukType, printMeetstaat, false, true, this);

            // Instellingen uit PrintDocument terughalen
            printDocumentOrigineel.DefaultPageSettings.Margins.Left = marginLeft;
			printDocumentOrigineel.DefaultPageSettings.Margins.Bottom = marginBottom;
			printDocumentOrigineel.DefaultPageSettings.Margins.Right = marginRight;
			printDocumentOrigineel.DefaultPageSettings.Margins.Top = marginTop;
			printDocumentOrigineel.DefaultPageSettings.Landscape = blnLandscape;

			// eventhandlers verwijderen
			BChild._PrintDocument.BeginPrint -= eventHandlerBijBeginPrint;
			BChild._PrintDocument.EndPrint -= eventHandlerBijEindePrint;
			BChild._PrintDocument.PrintPage -= eventHandlerBijPrintPage;
			// Opruimen runs only after the handlers are detached, so no handler fires against a
			// cleaned-up print object.
			printMeetstaat.Opruimen();
		}
    }

    #endregion

    #region Menu commando's met code

    /// <summary>
    /// The pending cell edit is saved first so that the conversion works on the latest values.
    /// SetView is then called on the object returned by NaarTraditioneel, with the view number
    /// currently shown.
    /// </summary>
    protected void DoElement2Traditioneel()
    {
        BewaarCel();
        IBegroting bgr = GeefBegroting();
        Cursor.Current = Cursors.WaitCursor;
        BTradBewerk bewerk = new(bgr);
        bewerk.NaarTraditioneel().SetView(m_BegrotingUi._ViewNr);
    }

    protected void ExtElement2Traditioneel()
    {
        // Only OK continues. Closing the warning counts as Cancel and returns without changes.
        DialogResult bsr = MessageBox.Show(ProjectResources.TRE914, _applicatie.Naam, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if (bsr == DialogResult.Cancel)
            return;
        if (bsr == DialogResult.OK)
            DoElement2Traditioneel();
    }

    /// <summary>
    /// This is the same confirmation as the other conversion. Here the BZandloper instance lives
    /// until the end of the OK block, so it is disposed after NaarElementen and SetView have run.
    /// </summary>
    protected void ExtTraditioneel2Element()
    {
        DialogResult bsr = MessageBox.Show(ProjectResources.TRE914, _applicatie.Naam, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        if (bsr == DialogResult.Cancel)
            return;
        if (bsr == DialogResult.OK)
        {
            BewaarCel();
            IBegroting bgr = GeefBegroting();
            using BZandloper zl = new();
            BTradBewerk bewerk = new(bgr);
            bewerk.NaarElementen().SetView(m_BegrotingUi._ViewNr);
        }
    }

    /// <summary>
    /// The control is disabled and hidden before SluitMeetstaat, so the user cannot work in it
    /// while it closes. Nothing happens when no measurement sheet control exists.
    /// </summary>
    public void ForceerSluitMeetstaatVenster()
    {
        if (m_UcMeetstaat is { } mst)
        {
            mst.Enabled = false;
            mst.Visible = false;

            mst.SluitMeetstaat();
        }
    }

    #endregion

    #region Afdrukkken

    /// <summary>
    /// Any exception from the dialog or from printing is logged and shown as a menu error instead
    /// of being passed on. Only BeginPrint and PrintPage are hooked here, and the document's
    /// margins and orientation are left as they are.
    /// </summary>
    private void FilterAfdrukken(BPrintDoc.AfdrukType afdrukType)
    {
        try
        {
            // The document name is the budget name, a space and a resource text.
            BChild._PrintDocument.DocumentName = m_BegrotingUi.BegrotingNaam() + BStatics.c_Spatie + ProjectResources.TRA015065;

            BPrintFilter filterData = new(_UcBegroting._BegrFilterFilter, m_BegrotingUi,this);
            filterData._PrintDialog = _PrintDialog;
            IOpmaakUi opmaak = GeefOpmaak(EViewKey.FilterGrid);
            filterData._OpmaakNaam = opmaak._Naam;

            using BPrintBegrotingFilterDlg printBegrotingFilterDlg = new(filterData, opmaak);
            // In preview mode a resource suffix is added to the dialog title.
            if (afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
                printBegrotingFilterDlg.Text += " " + ProjectResources.TRA015071;

            if (printBegrotingFilterDlg.ShowDialog(this) == DialogResult.OK)
            {
                PrintEventHandler eventHandlerBijBeginPrint = new(filterData.BijBeginPrint);
                PrintPageEventHandler eventHandlerBijPrintPage = new(filterData.BijPrintPage);
                BChild._PrintDocument.BeginPrint += eventHandlerBijBeginPrint;
                BChild._PrintDocument.PrintPage += eventHandlerBijPrintPage;
                filterData.BewaarPrintOpties();
                BDocValuta bDocValuta = GeefBegroting()._BasisValuta;
                filterData._ValutaTeken = bDocValuta._Teken;
                BChild.Afdrukken(afdrukType, filterData, false, true, this);
                // eventhandlers verwijderen
                BChild._PrintDocument.BeginPrint -= eventHandlerBijBeginPrint;
                BChild._PrintDocument.PrintPage -= eventHandlerBijPrintPage;
                filterData.Opruimen();
            }
        }
        catch (Exception ex)
        {   
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMenuExceptionMelding(ProjectResources.TRFilter_afdrukken, ex);
        }
    }

    private void RawInschrijfstaatAfdrukken(BPrintDoc.AfdrukType afdrukType)
    {
        // The table is built for the view number currently shown. BstAfdrukken then handles the
        // dialog and the printing.
        BBegrotingTabel brtTabel = new(m_BegrotingUi._Begroting, m_BegrotingUi._ViewNr);
        BPrintRawInschrijfstaat printRawInschrijfstaat = new(m_BegrotingUi._Begroting, brtTabel, m_BegrotingUi._BegrotingDb.GeefLocatie(), this);
        BstAfdrukken(afdrukType, printRawInschrijfstaat, false);
    }

    /// <summary>
    /// The selection is chosen in priority order. First comes a non-empty selection of budget rows
    /// in the active grid. Next comes the measurement sheet shown in the active or docked sheet
    /// control. Last come the sheets selected in the management grid. If none of these yields
    /// anything, the print object keeps the print mode it was created with.
    /// </summary>
    private void MeetstaatAfdrukken(BPrintDoc.AfdrukType afdrukType)
    {
        if (m_BegrotingUi == null)
            return;

        BPrintMeetstaat printMeetstaat = new(m_BegrotingUi, this);

        // eerst kijken of het in de volledige view is
        BSelectie bgrSelectie = GeefSelectieVanActieveGrid(true, false);
        if (bgrSelectie != null && bgrSelectie.IsLeeg() == false)
        {
            printMeetstaat._MeetstaatAfdrukken = BPrintMeetstaat.EMeetstaatAfdrukken.SelectieBgr;
            printMeetstaat._BgrRegelSelectie = bgrSelectie;
        }
        else
        {
            // kijk of het een meetstaat is of een user control
            IList<BMeetstaat> selectie = null;
            UserControl uc = _ActieveUserControl;
            // If the active control is not a sheet control, the pattern variable is filled from
            // _UcMeetstaat instead. The sheet is then used only if that control is visible.
            if (uc is not BucBegrMeetstaat mst)
                mst = _UcMeetstaat;
            if (mst is not null && mst.Meetstaat is not null && mst.Visible)
                selectie = [mst.Meetstaat];

            if (selectie == null || selectie.Count == 0)
            {
                // selectie uit de beheergridview
                BTucBeheerMtsBgrRgl bucBeheer = uc as BTucBeheerMtsBgrRgl;
                // The management control is looked up by view key only when the active control is
                // not already one.
                bucBeheer ??= GeefUserControl(EViewKey.BeheerMtsBgr) as BTucBeheerMtsBgrRgl;
                if (bucBeheer != null)
                    selectie = bucBeheer.GeefGeselecteerdeMeetstaten();
            }

            if (selectie != null && selectie.Count != 0)
            {
                printMeetstaat._MeetstaatAfdrukken = BPrintMeetstaat.EMeetstaatAfdrukken.SelectieMst;
                printMeetstaat._Meetstaten = selectie;
            }
        }
        BstAfdrukken(afdrukType, printMeetstaat, false);
    }

    private void MiddelstaatAfdrukken(BPrintDoc.AfdrukType afdrukType)
    {
        BChild.MaakPrinterStatics();
        IOpmaakUi opmaak = GeefOpmaak(EViewKey.KlassiekGrid);

        // Printing only the selected resources is offered only when the resource view is shown and
        // at least one row is selected.
        bool middelGeselecteerd = m_Onderwerp == EWeergave.Middel && _ActieveGrid.BGetSelectedRows() != 0;

        using BPrintMiddelstaatDlg printMiddelstaatDlg = new(opmaak, afdrukType, middelGeselecteerd);
        if (afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
            printMiddelstaatDlg.Text += " " + ProjectResources.TRA015071;

        if (printMiddelstaatDlg.ShowDialog(this) != DialogResult.OK)
            return;

        BMiddelstaatOpties opties = printMiddelstaatDlg.MiddelstaatOpties;

        List<BMiddel> middelen = [];
        // Selected resources are used only when the resource control exists and the option is on.
        // Otherwise every resource of the budget is used.
        if (m_BucBegrMiddel is not null && opties._AlleenGeselecteerdeRegelsAfdrukken)
            middelen.AddRange(m_BucBegrMiddel.GeefGeselecteerdeMiddelen());
        else
            middelen.AddRange(GeefBegroting()._Mid._Lijst);

        // Resources whose code equals the empty string are dropped.
        if (opties._KostenpostZonderCodeOverslaan)
            middelen = middelen.Where(a => a._MidCde != string.Empty).ToList();

        // A resource is removed if any cost item that uses it has one of the four variant
        // statuses. Matches are collected first and removed after the loop, so the indexed loop
        // over middelen is not disturbed. Contains keeps a resource used by several variant cost
        // items in the list only once.
        if (opties._MiddelenVanuitKostenpost)
        {
            List<BMiddel> teVerwijderen = [];
            for (int i = 0; i < middelen.Count; i++)
            {
                var middelGebruikKostenposten = m_BegrotingUi._Begroting._Mid.GeefMiddelenGebruikOpId(middelen[i]._Id, true);
                foreach (BMiddelGebruik middelGebruik in middelGebruikKostenposten)
                {
                    // Kijk of middel in een variant zit.
                    if (middelGebruik._Kostenpost.HeeftStatus(ERegelStatus.Variant_Actief)
                        || middelGebruik._Kostenpost.HeeftStatus(ERegelStatus.Variant_Combinatie)
                        || middelGebruik._Kostenpost.HeeftStatus(ERegelStatus.Variant_Kolom)
                        || middelGebruik._Kostenpost.HeeftStatus(ERegelStatus.Variant_Rij))
                    {
                        if (!teVerwijderen.Contains(middelGebruik._Middel))
                            teVerwijderen.Add(middelGebruik._Middel);
                    }
                }
            }

            foreach (BMiddel middel in teVerwijderen)
            {
                middelen.Remove(middel);
            }
        }

        IBegrotingDb referentieBegroting = null;
        // A reference budget is loaded only when the option is on and the name is neither the
        // TRE6117 resource text nor empty. If GeefBegrotingNoException returns null, the statement
        // is built without a reference.
        if (opties._TussenKoppenUitReferentieBestandOphalen && opties._ReferentieBestandNaam != ProjectResources.TRE6117 && opties._ReferentieBestandNaam != string.Empty)
        {
            var message = string.Empty;
            var begrotingLocation = GetMiddelstaatReferentieBegrotingLocation(opties._ReferentieBestandNaam);
            referentieBegroting = _begrotingFactory.GeefBegrotingNoException(begrotingLocation, true, out message);
            if (referentieBegroting != null)
                referentieBegroting.Inlezen(true);
        }

        BTradBewerk bewerk = new(m_BegrotingUi._Begroting);
        IBegroting middelstaatBgr;
        // With a reference budget the three extra flags are passed explicitly. Without one,
        // MaakMiddelBgr gets null and its default arguments.
        if (referentieBegroting != null)
            middelstaatBgr = bewerk.MaakMiddelBgr(referentieBegroting._Begroting, middelen, true, false, false);
        else
            middelstaatBgr = bewerk.MaakMiddelBgr(null, middelen);

        // Re-sorting by code needs both a sort column above 0 and a loaded reference. It rebuilds
        // the budget from all cost items of the statement just made.
        if (opties._SorteerKolom > 0 && referentieBegroting != null)
            middelstaatBgr = new BTradBewerk.BCodeBegroting(middelstaatBgr._Stu.GeefAlleKostenposten(), referentieBegroting._Begroting, middelstaatBgr, opties._VolgensCode).MaakBegroting(opties._MiddelenVanuitKostenpost, opties._KostenpostZonderCodeOverslaan);

        BBegrotingTabel middelTabel = new(middelstaatBgr, m_BegrotingUi._ViewNr);
        // Its own dialog is turned off because the options were already chosen in the statement
        // dialog and are passed on through ZetOpties.
        BPrintBegroting middelstaatAfdruk = new(middelstaatBgr, middelTabel, m_BegrotingUi._BegrotingDb.GeefLocatie(), this, false)
        {
            IsPrintVanuitMiddelstaat = true,
            ToonDialoogVenster = false
        };

        middelstaatAfdruk.ZetOpties(opties);
        BstAfdrukken(afdrukType, middelstaatAfdruk, false);
    }

    /// <summary>
    /// The name is combined with the reference folder, or with an empty path when the folder is
    /// null. SQL Server returns that path as is. For files, the ".xtb" path is returned if it
    /// exists, and otherwise the ".xtbf" path is returned, whether or not that file exists.
    /// Example: "Ref" gives "&lt;folder&gt;/Ref.xtb" if present, else "&lt;folder&gt;/Ref.xtbf".
    /// </summary>
    private string GetMiddelstaatReferentieBegrotingLocation(string referentieBestandNaam)
    {
        var begrotingLocation = Path.Combine(_lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen) ?? string.Empty, referentieBestandNaam);
        if (ConfiguratieHelper.IsSqlServerDatabase)
            return begrotingLocation;

        var lcbBestandNaamOld = begrotingLocation + ".xtb";
        var lcbBestandNaamNew = begrotingLocation + ".xtbf";

        if (!File.Exists(lcbBestandNaamOld))
            return lcbBestandNaamNew;

        return lcbBestandNaamOld;
    }

    #endregion

    #region Meetstaten en invoer

    internal EOpenMeetstaat OpenMeetstaat()
    {
        try
        {
            if (BestaatStaDirectory() == false)
                return EOpenMeetstaat.Intern;

            // Work continues only when the active grid is a budget grid, the budget is in filter
            // view, or the active grid is a measurement sheet grid.
            if ((_ActieveGrid is BTucBegrotingGrid) == false)
            {
                if (_UcBegroting == null || _UcBegroting.IsFilterView() == false)
                {
                    if ((_ActieveGrid is BucBegrMeetstaatGrid) == false)
                        return EOpenMeetstaat.Geen;
                }
            }

            // Indexes of 0 or less give Geen, so row 0 is never opened.
            int ix = GeefActieveBegrotingsRegel();
            if (ix <= 0)
                return EOpenMeetstaat.Geen;

            IBegroting bgr = m_BegrotingUi._Begroting;
            IBegrotingsRegel r = bgr._Stu[ix]._Regel;
            if (r == null)
                return EOpenMeetstaat.Geen;

            if (r._OnderbouwingType == EOnderbouwing.Commentaar)
            {
                ToonMeldingStr(ProjectResources.TRD161911);
                return EOpenMeetstaat.Geen;
            }

            _logger.LogTrace("{MetingProvider}", r._MetingProvider);

            // The measurement provider decides the route. BIM opens a read-only browser view, Vib
            // and Lcb start the delen sync, and Free rows never get a sheet. Only the remaining
            // providers reach the license and link checks below.
            if (r._MetingProvider == EMetingProvider.BIM)
            {
                StartBimReader();
                return EOpenMeetstaat.Bim;
            }

            // Koppeling met IXTAVO-Delen
            if (r._MetingProvider == EMetingProvider.Vib || r._MetingProvider == EMetingProvider.Lcb)
            {
                CmBldBimSyncClick(EBimApplication.IxtavoDelen);
                return EOpenMeetstaat.IxtavoMeten;
            }

            // Vrije regel; is nooit met model te koppelen.
            if (r._MetingProvider == EMetingProvider.Free)
                return EOpenMeetstaat.Geen;

            if (!_licenseProvider.HeeftModuleMeten())
                return EOpenMeetstaat.Geen;

            // Regel kan niet gekoppeld/geopend worden
            if (!r._Koppelbaar)
            {
                _ = MessageBox.Show(this, ProjectResources.TRNietKoppelbaar, ProjectResources.TRKoppelen, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return EOpenMeetstaat.Geen;
            }

            // For an existing internal sheet whose layout template cannot be found, the model's
            // default layout is used instead. The link is activated with true only when _MstKid is
            // 0 or more.
            if (r._HeeftInterneMeetstaat)
            {
                BMeetstaat mst = bgr.GeefMeetstaat(r);
                if (mst == null)
                    return EOpenMeetstaat.Geen;

                if (mst._Model.GeefOpmaakSjabloon(mst._Opmaak) == null)
                    mst.WijzigOpmaak(mst._Model.GeefDefaultOpmaakNaam(false));
                MaakBucMeetstaat(r, mst, mst._Opmaak);
                var koppeling = bgr.ZoekMeetstaatKoppeling(r._MstKid);
                _UcMeetstaat.WijzigActieveKoppeling(koppeling, r._MstKid >= 0);

                m_UcMeetstaat.DocumentId = r._Id;
                HerstelMeetstaatFocus();
                return EOpenMeetstaat.Intern;
            }

            // A read-only budget can show existing sheets but cannot create a new one.
            if (_BegrotingUi._AlleenLezen)
                return EOpenMeetstaat.Geen;

            if (_ActieveGrid != null)
                BewaarCel();

            IMeetstaatModelVzl modelvzl = _BegrotingUi._Begroting._MeetstaatModelVzl;
            // The model dialog gets a delegate so it can ask for the number of sheets. Cancel or
            // no chosen model gives Geen without adding anything.
            AantalInDocumentDlgte aantalDlgte = new(bgr.GeefAantalMeetstaten);
            using BKiesModelDlg settings = new(modelvzl, aantalDlgte);
            if (settings.ShowDialog(this) != DialogResult.OK || settings.Model == null)
                return EOpenMeetstaat.Geen;

            var eenheidsprijsModel = settings.Model;
            BMeetstaat mtst = m_BegrotingUi._Begroting.MeetstaatToevoegen(eenheidsprijsModel, ix);

            // Eerste regel toevoegen
            if (mtst._Regels.Count == 1)
                mtst.RijToevoegen(0);

            // Other views are told that the sheets changed right after the new sheet is added and
            // before its control is built.
            MeetstatenGewijzigd();

            var opmaak = eenheidsprijsModel.GeefDefaultOpmaakNaam(false);
            MaakBucMeetstaat(r, mtst, opmaak);
            // De vaste hoeveelheden overdragen naar de Meetstaat.
            bgr.MeetstaatVasteHoeveelheidIndicatieToepassen(r);

            m_UcMeetstaat.DocumentId = r._Id;
            // The budget grid is refreshed so the row shows its new sheet, and the first sheet row
            // is made active.
            _UcBegroting.Verversen(ETeVerversen.Grid);
            _UcMeetstaat.GegGrid.BSetActiveRowIndex(0);

            return EOpenMeetstaat.Intern;
        }
        catch (Exception ex)
        {
            // Any failure while opening is logged and shown as a general message, and the method
            // returns Geen.
            _logger.LogExceptionWithMessage(ex);
            ToonMeldingStr(ProjectResources.TRD001);
            return EOpenMeetstaat.Geen;
        }
    }

    private void StartBimReader()
    {
        // Without a BIM link for the current row, Guid.Empty is returned and no browser is opened.
        var actieveBimKoppelingId = BepaalBimKoppelingsIDHuidigeRegel(EBimApplication.IxtavoMeten);
        if (actieveBimKoppelingId == Guid.Empty)
            return;

        // The URL is the configured reader address, a slash and the link id. When no address is
        // configured, the URL starts with the slash.
        var bimReaderUrl = _lanraVan.BimConfiguration.BimReaderUrl.Value?.ToString() ?? string.Empty;
        BTradBegrotingBimSessie.OpenenBimBrowser($"{bimReaderUrl}/{actieveBimKoppelingId}", "Ixtavo Meten in BIM - read only");
    }

    /// <summary>
    /// M.b.v. een trucje forceren dat de focus op de goede plek in het meetstatenwindow gezet wordt.
    /// </summary>
    private void HerstelMeetstaatFocus()
    {
        // SendWait waits until the key is processed. Right followed by left leaves the cursor on
        // the same cell while moving focus into the sheet grid.
        SendKeys.SendWait("{RIGHT}");
        SendKeys.SendWait("{LEFT}");
    }

    private bool BestaatStaDirectory()
    {
        // Only file-based storage needs the standard files folder. With SQL Server this check
        // always passes.
        if (!ConfiguratieHelper.IsSqlServerDatabase && !Directory.Exists(_lanraVan.GetLocation(ApplicationLocation.Standaardbestanden)))
        {
            var melding = string.Format(ProjectResources.TRA015133, _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden));
            ToonMeldingStr(melding);
            return false;
        }
        return true;
    }

    protected bool OpslaanAlsBegroting(string dlgOpschrift, BgrOpslaan bgrOpslaan)
    {
        string voorgesteldeBestandsnaam = BepaalVoorgesteldeNaam();
        // The implementation is resolved by the default database type, so file and SQL Server
        // storage each save in their own way.
        return IoC.Resolve<IOpslaanAlsBegroting>(ConfiguratieHelper.DefaultDatabaseType).OpslaanAlsBegroting(dlgOpschrift, bgrOpslaan, voorgesteldeBestandsnaam);
    }

    private string BepaalVoorgesteldeNaam()
    {
        // A name is proposed only when the Nieuw flag is set in the mode bit mask. Otherwise an
        // empty string is returned.
        if ((m_BestandMode & EBestandMode.Nieuw) != EBestandMode.Nieuw)
            return string.Empty;

        var voorgesteldeBestandsnaam = m_BegrotingUi?.BegrotingNaam() ?? string.Empty;
        // With SQL Server every case-sensitive occurrence of "tmp" is removed, so "tmpBouw"
        // becomes "Bouw".
        if (ConfiguratieHelper.IsSqlServerDatabase)
            voorgesteldeBestandsnaam = voorgesteldeBestandsnaam.Replace("tmp", "");

        return voorgesteldeBestandsnaam;
    }

    private void ToonMelding(string melding, string dlgOpschrift, string preMelding)
    {
        // The text shown is the prefix, a space and the message, with the title as caption.
        MessageBox.Show(this, preMelding + BStatics.c_Spatie + melding, dlgOpschrift, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    #endregion

    #endregion
}
