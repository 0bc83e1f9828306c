/*
 * Drives the lookup side of the traditional budget child window. It decides whether a clipboard
 * paste into a detail cost post should prompt the user. It opens an elements book, a prices book
 * or a supplier price book as a docked pane and searches it with the value of the active grid
 * cell. It also shows the minute calculator and change-confirmation dialogs and locks or unlocks
 * grid columns. The methods share the window's budget (m_BegrotingUi), the active grid, the dock
 * manager's panes, the menu check state and the m_KolomWijzigbaar array, so a pane is only built
 * and initialised when it does not already reference the chosen file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using TalviNix.UI.ImportEnExport;
using TalviNix.UI.Programma;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.Data;
using System.Text.Json;
using TalviNix.Data.Interfaces;
using TalviNix.UI.Begroting.Dialogs;
using TalviNix.Configuratie;
using Newtonsoft.Json.Linq;
using static TalviNix.BL.GebruiksData.GebruiksdataConstanten;
using static TalviNix.UI.Begroting.Dialogs.BPrijzenDlg;
using static TalviNix.BL.Brink.BStatics;
using StringBuilder = System.Text.StringBuilder;
using TalviNix.Verbindingen;
using TalviNix.Data.FoxPro;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.MSSQL;
using Ixtavo.IBArtikelenService.Models;
using Infragistics.Win.UltraWinTabControl;
using Environment = System.Environment;

#pragma warning disable IDE0028

namespace TalviNix.UI.Begroting
{
    /// <summary>
    /// Summary description for BTradBegrChild.
    /// </summary>
    public partial class BTradBegrChild : BTradRefChild, IReserveKopie
    {
        /// <summary>
        /// Bepaalt of er moet worden gevraagd naar het wijzigen in een detailuur
        /// </summary>
        /// <returns></returns>
        private bool VraagstellenMiddelVervangen(IBegroting doelBegroting, BucGrid grid)
        {
            // Only a budget with _Umc set can ask the question; every other target budget answers
            // false straight away.
            if (!doelBegroting._Umc) return false;
            // Reads the clipboard as text without throwing; an empty or missing text means there
            // is nothing to paste and no question.
            string doelKlipbord = _clipboardManager.TryLezen<string>(out _, false);
            if (string.IsNullOrEmpty(doelKlipbord)) return false;
            // Tab-separated clipboard text makes the method return true at once, without looking
            // at the active row or column.
            if (doelKlipbord.Contains('\t')) //bij tabulator wordt genegeerd
            {
                return true;
            }

            int index;
            BStructuurRegel structuurRegel;
            BKostenpost detailPost;

            // Maps the grid's active row to the structure index of the budget table and fetches
            // that structure line, so the check works on the model line and not on the visual row.
            int rijPos = grid.BGetActiveRowIndex();
            index = GeefBegrotingTabel().StuIndex(rijPos);
            structuurRegel = (GeefBegrotingTabel() as BBegrotingTabel)?._Structuur.LeesBegrotingsRegel(index);
            // Only a Kostenpost line is a detail line that can be changed this way; any other line
            // type returns false.
            if (structuurRegel._Tpe != EOnderbouwing.Kostenpost) return false;
            detailPost = (BKostenpost)structuurRegel._Regel;

            int colIndex = grid.BGetActiveColumnIndex();
            BOpmaakKolom opmaakKolom = grid._Opmaak.GeefKolom(colIndex);
            // A column that holds one of the cost post's own data fields never triggers the
            // question.
            if (detailPost.IsEenKostenPostGegeven((BBegrotingsRegel.EGegeven)opmaakKolom._TabelKolomNr)) return false;
            // Apart from the norm column, a cost post with an empty code is skipped, so a post
            // without code can only prompt on the norm column.
            if (opmaakKolom._TabelKolomNr != (int)BBegrotingsRegel.EGegeven.Normgegeven &&
                detailPost._CclCde == string.Empty) return false;

            // Removes one trailing line break by cutting two characters, which matches the
            // two-character Windows newline, so a single copied cell such as "12\r\n" becomes
            // "12".
            doelKlipbord = doelKlipbord.EndsWith(Environment.NewLine)
                ? doelKlipbord.Remove(doelKlipbord.Length - 2)
                : doelKlipbord;
            // True only when a line break remains, so "12\r\n13\r\n" becomes "12\r\n13" and
            // answers true, while "12\r\n" answers false.
            return doelKlipbord.Contains(Environment.NewLine);
        }

        /// <summary>
        /// Supplies the old-to-new field map for import by delegating to the import helper with
        /// false as its argument.
        /// </summary>
        protected override Hashtable MaakVeldOud2Nieuw()
        {
           return BestandImporteerHelper.GeefVanNaarVeld(false);
        }

        protected override void NaBewerking()
        {
            // Refreshes every part of the window first, so that the redraw of changed rows on the
            // active grid works on the updated data.
            Verversen(ETeVerversen.Alles);
            _ActieveGrid.TekenGewijzigdeRijen();
        }

        /// <summary>
        /// Opens the reference book for the given mode in its dock pane and searches it for the
        /// active cell's value. The book's budget comes from the name stored in the current budget
        /// or, failing that, from an open dialog. An outdated budget or a different base currency
        /// closes the pane again.
        /// </summary>
        private void PrijsElementZoekBoom(BPrijzenBoek.EZoekboomMode zoekboomMode)
        {
            // Stores the cell that is being edited before focus moves to the book pane.
            BewaarCel();
            IBegrotingDb? doelBegroting = null;
            string doelNaam = string.Empty;
            BestandBestaat? bestaatDoelBoek = null;
            string? toonFout = null;
            string paneUitEnAan = null;
            // Each mode chooses the book name stored in the budget, an optional file-existence
            // checker, the pane key, a reset pane title and an optional error text; the file name
            // is added to the title later.
            switch (zoekboomMode)
            {
                case BPrijzenBoek.EZoekboomMode.Elementen:
                    {
                        doelNaam = m_BegrotingUi._Begroting._ElementenBoekNaam;
                        bestaatDoelBoek = m_BegrotingUi._Begroting._BestaatElementenBoek;
                        paneUitEnAan = PANE_ELEMENTENBOEK;
                        TradDockManager.ControlPanes[paneUitEnAan].Text = ProjectResources.TRELEMENTENBOEK;
                        toonFout = string.Concat(ProjectResources.TRA0030);
                        break;
                    }
                case BPrijzenBoek.EZoekboomMode.Prijzen:
                    {
                        doelNaam = m_BegrotingUi._Begroting._PrijzenBoekNaam;
                        bestaatDoelBoek = m_BegrotingUi._Begroting._BestaatPrijzenBoek;
                        paneUitEnAan = PANE_PRIJZENBOEK;
                        TradDockManager.ControlPanes[paneUitEnAan].Text = ProjectResources.TRPRIJZENBOEK;
                        toonFout = string.Concat(ProjectResources.TRA0029);
                        break;
                    }
                // This mode has no existence checker and no error text, so a failed load opens the
                // dialog without a message.
                case BPrijzenBoek.EZoekboomMode.LeverancierPrijzen:
                    {
                        doelNaam = m_BegrotingUi._Begroting._LevPrijzenBoekNaam;
                        paneUitEnAan = PANE_UNETO_VNI_TIJDNORMENBOEK;
                        TradDockManager.ControlPanes[paneUitEnAan].Text = ProjectResources.TRD191796112;
                        break;
                    }
            }
            // With no stored book name nothing is loaded here, and the user is asked to pick a
            // reference budget further down.
            if (!string.IsNullOrEmpty(doelNaam))
            {
                // Without an existence checker the load is always tried; with one, only when the
                // file is present.
                if (bestaatDoelBoek == null || bestaatDoelBoek.BestandAanwezig())
                {
                    doelBegroting = _begrotingFactory.GeefBegrotingNoException(doelNaam, true, out _);
                }

                if (doelBegroting != null)
                {
                    // An outdated book is reported with its own name as the caption and then
                    // discarded, which leads to the open dialog below.
                    if (doelBegroting._Verouderd)
                    {
                        MessageBoxIcon doelIcon = MessageBoxIcon.Exclamation;
                        MessageBox.Show(ProjectResources.TRD161916, doelBegroting._Begroting._Naam,
                            MessageBoxButtons.OK, doelIcon);
                        doelBegroting = null;
                    }
                    else if (!Elementenboek.HeeftRefBegroting(doelBegroting.GeefLocatie()))
                    {
                        doelBegroting.Inlezen(true);
                    }
                }
                else if (!string.IsNullOrEmpty(toonFout))
                {
                    // The error text is a format string whose placeholder takes the book name.
                    string doelMelding = string.Format(toonFout, doelNaam);
                    ToonMeldingStr(doelMelding);
                }
            }
            // Lets the user choose a reference budget when no stored book could be used, then
            // brings this child window back to the front.
            if (doelBegroting == null)
            {
                doelBegroting = _openBestandService.OpenReferentieBegroting(false, true);
                Activate();
            }
            // A cancelled dialog or an outdated choice switches the mode's pane off and ends the
            // method.
            if ((doelBegroting == null) || (doelBegroting._Verouderd == true)) // Recentlijst, doelvenster sluiten
            {
                ZetPaneAanUit(paneUitEnAan, false); //met true heeft het uitzetten geen effect.
                return;
            }
            string doelBestand = doelBegroting.GeefLocatie();

            // Prices from a book with a different base currency can't be combined with this
            // budget, so the pane is closed after a warning.
            if (doelBegroting._Begroting._BasisValuta._Aanduiding != _BegrotingUi._Begroting._BasisValuta._Aanduiding)
            {
                MessageBox.Show(ProjectResources.TRA015019991191911, ProjectResources.TRE24, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                ZetPaneAanUit(paneUitEnAan, false); //met true heeft het uitzetten geen effect.
                return;
            }

            // A non-null result marks a book that needs a consistency check before it is shown.
            var minkostenBestand = doelBegroting.AlsBegrotingMskControle();
            if (minkostenBestand != null)
            {
                ControleerBgrConsistentie(minkostenBestand);
            }

            BBegrotingUi doelBegrotingUi = new BBegrotingUi(doelBegroting);
            // The search starts from the active cell; with no active row or column the column
            // stays at value zero and no budget line is taken.
            int doelRegel = _ActieveGrid.BGetActiveRowIndex();
            int doelKolom = _ActieveGrid.BGetActiveColumnIndex();
            BBegrotingsRegel.EGegeven doelKolomEnum = 0;
            IBegrotingsRegel? doelMutatieRegel = null;
            if ((doelRegel >= 0) && (doelKolom >= 0))
            {
                doelKolomEnum =
                    (BBegrotingsRegel.EGegeven)_ActieveGrid._Opmaak.GeefKolom(doelKolom)._TabelKolomNr;
                if (GeefBegrotingTabel() is {} huidigeBegrotingsTabel)
                {
                    doelMutatieRegel = huidigeBegrotingsTabel.GeefBegrotingsRegel(doelRegel);
                }
            }
            // By default the search looks for the active line's code in the code field.
            var doelZoekText = string.Empty;
            if (doelMutatieRegel != null)
            {
                doelZoekText = doelMutatieRegel._CclCde;
            }
            var doelZoekgegeven = EZoekGegeven.Code;
            // The active column chooses the search field and text; a column not listed keeps the
            // code search.
            switch (doelKolomEnum)
            {
                // For these columns the search text becomes the column's displayed string, while
                // the code field stays the search target.
                case BBegrotingsRegel.EGegeven.Artikel:
                case BBegrotingsRegel.EGegeven.Normgegeven:
                case BBegrotingsRegel.EGegeven.Berekenstring:
                case BBegrotingsRegel.EGegeven.Samenstelling:
                case BBegrotingsRegel.EGegeven.Series:
                case BBegrotingsRegel.EGegeven.Machine:
                case BBegrotingsRegel.EGegeven.Media:
                case BBegrotingsRegel.EGegeven.Matrijzen:
                case BBegrotingsRegel.EGegeven.Fabrikaat:
                case BBegrotingsRegel.EGegeven.Sensor:
                {
                    if (doelMutatieRegel != null)
                    {
                        doelZoekText = doelMutatieRegel.GeefString(doelKolomEnum, true);

                    }
                    break;
                }
                // The description column switches the search to descriptions and uses the line's
                // description as the text.
                case BBegrotingsRegel.EGegeven.Omschrijving:
                    {
                        doelZoekgegeven = EZoekGegeven.Omschrijving;
                        if (doelMutatieRegel != null)
                        {
                            doelZoekText = doelMutatieRegel._Omschrijving;

                        }

                        break;
                    }
                case BBegrotingsRegel.EGegeven.EanCde:
                    {
                        // When the mode has value zero, the GTIN, supplier and supplier article
                        // code columns fall back to a code search with the line's code. Any other
                        // mode searches the matching field with the column's text.
                        if (zoekboomMode == 0)
                        {
                            doelZoekgegeven = EZoekGegeven.Code;
                        }
                        else
                        {
                            doelZoekgegeven = EZoekGegeven.GTINArtikelCode;
                            doelZoekText = doelMutatieRegel.GeefString(doelKolomEnum, true);
                        }

                        break;
                    }
                case BBegrotingsRegel.EGegeven.Leverancier:
                    {
                        if (zoekboomMode == 0)
                        {
                            doelZoekgegeven = EZoekGegeven.Code;
                        }
                        else
                        {
                            doelZoekgegeven = EZoekGegeven.Leveranciernaam;
                            doelZoekText = doelMutatieRegel.GeefString(doelKolomEnum, true);
                        }
                        break;
                    }
                case BBegrotingsRegel.EGegeven.LeverancierArtikelcode:
                {
                    if (zoekboomMode == 0)
                    {
                        doelZoekgegeven = EZoekGegeven.Code;
                    }
                    else
                    {
                        doelZoekgegeven = EZoekGegeven.LeverancierArtikelcode;
                        doelZoekText = doelMutatieRegel.GeefString(doelKolomEnum, true);
                    }
                    break;
                }
                // The hours column always searches the code field; only a non-zero mode replaces
                // the text with the column's string.
                case BBegrotingsRegel.EGegeven.Uren:
                    {
                        if (zoekboomMode == 0)
                        {
                            doelZoekgegeven = EZoekGegeven.Code;
                        }
                        else
                        {
                            doelZoekgegeven = EZoekGegeven.Code;
                            doelZoekText = doelMutatieRegel.GeefString(doelKolomEnum, true);
                        }
                        break;
                    }

            }
            // Builds the pane title from the file name without folder or extension, so
            // "map\Boek.bgr" gives "Boek". When there is no backslash, pos is -1 and the whole
            // string is kept.
            int pos = doelBestand.LastIndexOf('\\');
            string doelTitel = doelBestand.Substring(pos + 1, doelBestand.Length - pos - 1);
            pos = doelTitel.LastIndexOf('.');
            if (pos > -1)
            {
                doelTitel = doelTitel.Substring(0, pos);
            }

            // voorbereiden doelvenster
            switch (zoekboomMode)
            {
                // Each mode builds a new book form only when its pane does not yet reference this
                // file; otherwise the existing tree is reused and only searched again.
                case BPrijzenBoek.EZoekboomMode.Elementen:
                    {
                        const int NODE_GEGEVENS = 3;
                        // The elements book gets three columns, of which code and description can
                        // be searched, and its overwrite button is turned off.
                        if (!Elementenboek.HeeftRefBegroting(doelBestand))
                        {
                            BPrijzenBoek doelForm =
                                new()
                                {
                                    BegrotingUi = doelBegrotingUi,
                                    Bestandsnaam = doelBestand,
                                    TradBegrChild = this,
                                    ZoekboomMode = zoekboomMode,
                                    NodeGegevens = NODE_GEGEVENS,
                                    RegKeyToon = String.Empty,
                            Kolommen =
                            [
                                new BPrijzenBoekKolom()
                                {
                                    Naam = BPrijzenBoek.CodeTekst,
                                    Align = HAlign.Left,
                                    BasisUnits = 3.0F,
                                    ZoekItem = true
                                },

                                new BPrijzenBoekKolom()
                                {
                                    Naam = BPrijzenBoek.OmschrijvingTekst,
                                    Align = HAlign.Left,
                                    BasisUnits = 7F,
                                    ZoekItem = true
                                },

                                new BPrijzenBoekKolom()
                                {
                                    Naam = BPrijzenBoek.EenheidTekst,
                                    Align = HAlign.Left,
                                    BasisUnits = 2.2F
                                }
                            ]
                                };

                            Elementenboek.ZetOverschrijfButton(false);
                            Elementenboek.Init(doelForm, true, false, false);
                            Elementenboek.ToonPrijzen();
                        }
                        // Collapses the whole tree before searching, so only the path to the match
                        // is opened, and then sets the title to the book name in brackets.
                        Elementenboek.StructuurVolledigInklappen();
                        Elementenboek.ZoekGegeven(doelZoekText, doelZoekgegeven);
                        TradDockManager.ControlPanes[PANE_ELEMENTENBOEK].Text =
                            string.Concat(ProjectResources.TRELEMENTENBOEK, " [", doelTitel, "]");
                        Elementenboek.Show();
                        break;
                    }
                case BPrijzenBoek.EZoekboomMode.Prijzen:
                    {
                        // The prices book shows seven columns whose visibility comes from the bit
                        // flags in nodeGegevens.
                        if (!Prijzenboek.HeeftRefBegroting(doelBestand))
                        {
                            // Bits map to columns as follows: 1 code, 2 description, 4 price, 8
                            // GTIN, 16 supplier name, 32 supplier article code and 64 unit. The
                            // default of 31 shows code, description, price, GTIN and supplier name
                            // and hides the other two.
                            var nodeGegevens = _lanraVan.Dialog.Prices.ShowPriceDetails
                                .Value.GetValueOrDefault(31);


                            BPrijzenBoek doelForm =
                                new BPrijzenBoek
                                {
                                    BegrotingUi = doelBegrotingUi,
                                    Bestandsnaam = doelBestand,
                                    TradBegrChild = this,
                                    ZoekboomMode = zoekboomMode,
                                    NodeGegevens = nodeGegevens,
                                    RegKeyToon = "BPrijzenDlgToonPrijsGegevens",
                                    Kolommen =
                                    [
                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.CodeTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 3.0F,
                                            Visible = (nodeGegevens & 1)
                                                      != 0,
                                            ZoekItem = true
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.LeverancierArtikelcodeTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 5F,
                                            Visible = (nodeGegevens & 32)
                                                      != 0,
                                            ZoekItem = true
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.OmschrijvingTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 5F,
                                            Visible = (nodeGegevens & 2)
                                                      != 0,
                                            ZoekItem = true
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.EenheidTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 2.2F,
                                            Visible = (nodeGegevens & 64)
                                                      != 0
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.PrijsTekst,
                                            Align = HAlign.Right,
                                            BasisUnits = 2F,
                                            Visible = (nodeGegevens & 4)
                                                      != 0
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.GtinArtikelcodeTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 3F,
                                            Visible = (nodeGegevens & 8)
                                                      != 0,
                                            ZoekItem = true
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.LeveranciernaamTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 5F,
                                            Visible = (nodeGegevens & 16)
                                                      != 0,
                                            ZoekItem = true
                                        }
                                    ]
                                };
                            // Unlike the elements book, this pane gets an overwrite button with
                            // its own caption.
                            Prijzenboek.ZetOverschrijfButton(true, ProjectResources.TRA015052);
                            Prijzenboek.Init(doelForm, false, true, false);
                            Prijzenboek.ToonPrijzen();
                        }
                        Prijzenboek.StructuurVolledigInklappen();
                        Prijzenboek.ZoekGegeven(doelZoekText, doelZoekgegeven);
                        TradDockManager.ControlPanes[PANE_PRIJZENBOEK].Text =
                            string.Concat(ProjectResources.TRPRIJZENBOEK, " [", doelTitel, "]");
                        Prijzenboek.Show();
                        break;
                    }
                case BPrijzenBoek.EZoekboomMode.LeverancierPrijzen:
                    {
                        // The supplier price pane reads its NodeGegevens from its own setting with
                        // a default of 127, and its columns carry no Visible flag.
                        if (UnetoVNITijdnormenboek.HeeftRefBegroting(doelBestand) == false)
                        {
                            var nodeGegevens = _lanraVan.Dialog.Prices.ShowPriceDetailsUneto
                                .Value.GetValueOrDefault(127);

                            BPrijzenBoek doelForm =
                                new BPrijzenBoek
                                {
                                    BegrotingUi = doelBegrotingUi,
                                    Bestandsnaam = doelBestand,
                                    TradBegrChild = this,
                                    ZoekboomMode = zoekboomMode,
                                    NodeGegevens = nodeGegevens,
                                    RegKeyToon = string.Empty,
                                    Kolommen =
                                    [
                                        new BPrijzenBoekKolom()
                                        {
                                            // Code and description are the only searchable columns
                                            // here; the unit column gets a separate title from the
                                            // resources.
                                            Naam = BPrijzenBoek.CodeTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 1.7F,
                                            ZoekItem = true
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.OmschrijvingTekst,
                                            Align = HAlign.Left,
                                            BasisUnits = 8F,
                                            ZoekItem = true
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = BPrijzenBoek.EenheidTekst,
                                            Titel = ProjectResources.TRD1161,
                                            Align = HAlign.Left,
                                            BasisUnits = 1.3F
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = "NE",
                                            Align = HAlign.Right,
                                            BasisUnits = 1.7F
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = "NR",
                                            Align = HAlign.Right,
                                            BasisUnits = 1.7F
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = "BB",
                                            Align = HAlign.Right,
                                            BasisUnits = 1.7F
                                        },

                                        new BPrijzenBoekKolom()
                                        {
                                            Naam = "BL",
                                            Align = HAlign.Right,
                                            BasisUnits = 1.7F
                                        }
                                    ]
                                };
                            UnetoVNITijdnormenboek.ZetOverschrijfButton(true, ProjectResources.TRD19179619);
                            UnetoVNITijdnormenboek.Init(doelForm, false, false, true);
                            UnetoVNITijdnormenboek.ToonPrijzen();
                        }
                        // This pane is searched without collapsing its tree first, and its title
                        // uses the bracket constants around the file name.
                        UnetoVNITijdnormenboek.ZoekGegeven(doelZoekText, doelZoekgegeven);
                        TradDockManager.ControlPanes[PANE_UNETO_VNI_TIJDNORMENBOEK].Text =
                            ProjectResources.TRD191796112 + BStatics.c_LBRacket + doelTitel + BStatics.c_RBRacket;
                        UnetoVNITijdnormenboek.Show();
                        break;
                    }
            }
            // Updates the status bar once the pane is shown.
            StatusBarToonMiddelElementNaam();
            return;
        }

        /// <summary>
        /// Shows the minute calculator seeded with the current hour norm and returns whether the
        /// user confirmed it.
        /// </summary>
        private bool ToonMinutenCalculator(double uurnrm, out double nieuwenorm)
        {
            // NaN marks "no new norm", so callers must check the return value before they use the
            // output.
            nieuwenorm = double.NaN;

            TradBgrMinutenCalcDlg doelDlg = new TradBgrMinutenCalcDlg(uurnrm);
            // foutStr holds true only when the dialog closed with OK.
            bool foutStr = DialogResult.OK == doelDlg.ShowDialog(this);
            if (foutStr == true)
            {
                nieuwenorm = doelDlg._MinCalc;
            }

            // The result is read before the dialog is disposed, because it comes from the dialog
            // object itself.
            doelDlg.Dispose();

            return foutStr;
        }

        /// <summary>
        /// Asks whether the old value should be replaced by the new one, and reports separately
        /// whether the whole action must stop.
        /// </summary>
        private bool WijzigenControlevraag(string oudeWaarde, String nieuweWaarde, out Boolean stoppen)
        {
            // Stopping is the default and is cleared for any answer except Cancel.
            stoppen = true;
            DialogResult doelResult = MessageBox.Show(this,
                $"{ProjectResources.TRD11611}{oudeWaarde}{ProjectResources.TRD11612}{nieuweWaarde}{ProjectResources.TRD11613}",
                _applicatie.Naam,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);
            // Yes gives (true, not stopped), No gives (false, not stopped) and Cancel gives
            // (false, stopped); closing the box counts as Cancel.
            if (doelResult != DialogResult.Cancel)
                stoppen = false;
            return doelResult == DialogResult.Yes;
        }

        /// <summary>
        /// Makes the budget total column editable or read-only and keeps the menu check in step
        /// with that state.
        /// </summary>
        private void ZetBgrToturenwijzigbaar(BucGrid? grid, bool wijzigbaar)
        {
            // An unchanged state returns at once, so repeat calls neither relock the column nor
            // show the warning again.
            if (_cmBgrToturenwijzigbaar.Checked == wijzigbaar)
            {
                // nothing to be done, just return
                return;
            }
            // The menu check is updated before the grid checks, so it changes even when there is
            // no grid or no active column.
            _cmBgrToturenwijzigbaar.Checked = wijzigbaar;
            if (grid == null)
            {
                return;
            }
            if (grid._ActieveKolom == null)
            {
                return;
            }
            // The column is looked up by its table column number; when the layout lacks it, no
            // lock is set but the function indication is still refreshed.
            int ggv_OrderAAHWTOT = (int)BBegrotingsRegel.EGegeven.BgrTot;
            int opmaakKolomIndex = grid._Opmaak.GeefKolomIndex(ggv_OrderAAHWTOT);
            if (opmaakKolomIndex != -1)
            {
                // Locks the column when it is made read-only and unlocks it when made editable,
                // passing -1 as the row argument.
                grid.BSetLock(opmaakKolomIndex, -1, !wijzigbaar);
                if (wijzigbaar)
                {
                    // Making the total editable on a budget with _Umc set shows a warning built
                    // from two resource texts.
                    if (m_BegrotingUi._Begroting._Umc)
                    {
                        string doelMsg = string.Concat(ProjectResources.TRD11614 + BStatics.c_Spatie,
                            ProjectResources.TRD11615);
                        string doelCaption = this._applicatie.Naam;
                        MessageBoxButtons doelButtons = MessageBoxButtons.OK;
                        MessageBoxIcon doelIcon = MessageBoxIcon.Exclamation;
                        MessageBox.Show(doelMsg, doelCaption, doelButtons, doelIcon);
                    }
                }
            }
            // Refreshes the grid's function indication after the lock change.
            grid.VerversFunctieIndicatie();
        }
        
        /// <summary>
        /// Sets whether one of a fixed set of columns can be changed, records that choice in
        /// m_KolomWijzigbaar and locks the column to match. Unlike the total column, it has no
        /// shortcut for an unchanged state.
        /// </summary>
        private void ZetBgrKolomwijzigbaar(BucGrid? grid, bool wijzigbaar, BBegrotingsRegel.EGegeven ggv)
        {
            // Without a grid or an active column nothing is recorded, locked or refreshed.
            if (grid == null)
                return;
            if (grid._ActieveKolom == null)
            {
                return;
            }
            int iggv = (int)ggv;
            int i1 = grid._Opmaak.GeefKolomIndex(iggv);
            // A column missing from the layout is neither recorded nor locked, but the function
            // indication is still refreshed below.
            if (i1 != -1)
            {
                switch (ggv)
                {
                    // Quantity can only become editable when fixed prices are applied; otherwise
                    // it is forced read-only, and the forced value is both recorded and used for
                    // the lock.
                    case BBegrotingsRegel.EGegeven.Hoeveelheid:
                        {
                            if (m_BegrotingUi._Begroting._VastPrijsToepassen == false)
                            {
                                wijzigbaar = false;
                            }
                            m_KolomWijzigbaar[(int)ggv] = wijzigbaar;
                            break;
                        }
                    // These columns record the requested state unchanged, indexed by the column's
                    // numeric value.
                    case BBegrotingsRegel.EGegeven.Eenheidsprijs:
                    case BBegrotingsRegel.EGegeven.Uurnorm:
                    case BBegrotingsRegel.EGegeven.BrutoTotaal:
                    case BBegrotingsRegel.EGegeven.Eenheidskosten:
                    case BBegrotingsRegel.EGegeven.Pen:
                    case BBegrotingsRegel.EGegeven.Papier:
                    case BBegrotingsRegel.EGegeven.Inkt:
                    case BBegrotingsRegel.EGegeven.Substraat:
                    case BBegrotingsRegel.EGegeven.Materiaalkosten:
                    case BBegrotingsRegel.EGegeven.Utv0:
                    case BBegrotingsRegel.EGegeven.Utv1:
                    case BBegrotingsRegel.EGegeven.Utv2:
                    case BBegrotingsRegel.EGegeven.Utv3:
                        m_KolomWijzigbaar[(int)ggv] = wijzigbaar;
                        break;
                    // Any other column returns without recording, locking or refreshing.
                    default:
                        return;
                }
                // The lock always follows the recorded state, so the array and the grid stay in
                // agreement.
                grid.BSetLock(i1, -1, !wijzigbaar);
                if (wijzigbaar)
                {
                    if (m_BegrotingUi._Begroting._Umc)
                    {
                        // On a budget with _Umc set, only gross total and Utv3 give a warning when
                        // they are made editable.
                        if (ggv == BBegrotingsRegel.EGegeven.BrutoTotaal || ggv == BBegrotingsRegel.EGegeven.Utv3)
                        {
                            string doelMsg = string.Concat(ProjectResources.TRD11616 + BStatics.c_Spatie,
                                ProjectResources.TRE25);
                            string doelCaption = this._applicatie.Naam;
                            MessageBoxButtons doelButtons = MessageBoxButtons.OK;
                            MessageBoxIcon doelIcon = MessageBoxIcon.Exclamation;
                            MessageBox.Show(doelMsg, doelCaption, doelButtons, doelIcon);
                        }
                    }
                }
            }
            // Refreshes the function indication for every column that reached this point,
            // including one missing from the layout.
            grid.VerversFunctieIndicatie();
        }
        
    }
}
