/*
 * Lists, in a list view, the estimate rows linked to one measurement sheet and lets the user act
 * on them from a context menu. ToonRegels fills the list from the estimate's sheet links: function
 * rows of the estimate sheet (document id 0) are found by link id, other rows are fetched by
 * document id. It also stores the sheet that every handler uses afterwards. The handlers jump to a
 * row, copy a row's description onto the sheet as its name, or break or restore links. Each link
 * change rebuilds the list and returns the focus to the row it was on.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data.Exceptions;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Exceptions;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;
using System;
using System.Windows.Forms;

namespace TalviNix.UI.Beheer;

/// <summary>
/// User control that lists the estimate rows linked to a measurement sheet; each item's Tag holds
/// either the estimate-sheet function row or the estimate row it came from.
/// </summary>
public class BTucBeheerMtsBgrRegels : BucListview
{
    private readonly IBegroting m_Begroting;
    /// <summary>
    /// Set by ToonRegels; DefaultAktie and the rename handler read it, so ToonRegels must run
    /// before they are used.
    /// </summary>
    private BMeetstaat m_Meetstaat;
    /// <summary>
    /// Callback run after a rename succeeds; the two-argument constructor passes null, and every
    /// call guards it with ?.Invoke.
    /// </summary>
    private readonly VerversMeetstaatDlgte m_VerversMeetstaat;
    /// <summary>
    /// Both services are resolved from the IoC container once, when the control is created.
    /// </summary>
    private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();
    private readonly Microsoft.ApplicationInsights.TelemetryClient _telemetryClient = DependencyConfiguration.IoC.Resolve<Microsoft.ApplicationInsights.TelemetryClient>();

    public BTucBeheerMtsBgrRegels(ContainerControl parent, IBegroting begroting)
        : this(parent, begroting, null)
    {
    }

    public BTucBeheerMtsBgrRegels(ContainerControl parent, IBegroting begroting, VerversMeetstaatDlgte dlgte)
        : base(parent)
    {
        m_Begroting = begroting;
        m_VerversMeetstaat = dlgte;
        // The columns must exist before SetIxtavo7TitelStyle is called.
        MaakKolommen(); // moet voor SetIxtavo7TitelStyle
        SetIxtavo7TitelStyle();
        // Product name display is turned off and the title is set to the sheet-links caption.
        _ToonProductNaam = false;
        _Titel = ProjectResources.TRA015024;  //"Koppelingen van Ixtavo-meetstaat";
    }

    private void MaakKolommen()
    {
        var magColCode = new ColumnHeader()
        {
            Text = ProjectResources.TRCode,
            Width = 100
        };
        var magColSTK = new ColumnHeader()
        {
            Text = ProjectResources.TRStk
        };
        // Sizes the Stk column to fit its header text, since no fixed width is given.
        magColSTK.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        var magColOms = new ColumnHeader()
        {
            Text = ProjectResources.TROmschrijving,
            Width = 400
        };
        var magColHvh = new ColumnHeader()
        {
            Text = ProjectResources.TRHoeveelheid,
            TextAlign = HorizontalAlignment.Right,
            Width = 80
        };
        var magColEnh = new ColumnHeader()
        {
            Text = ProjectResources.TREenheid,
            Width = 40
        };

        // The order here fixes the column order that the five texts built in ToonRegels must
        // follow.
        var magColekoppeling = new ColumnHeader[]
        {
            magColCode,
            magColSTK,
            magColOms,
            magColHvh,
            magColEnh
        };

        _ListView.Columns.AddRange(magColekoppeling);
    }

    public void ToonRegels(BMeetstaat meetstaat)
    {
        // One reusable text per column: code, Stk, description, quantity, unit.
        string[] s = new string[5];
        m_Meetstaat = meetstaat;
        // Clearing first makes each call a full rebuild, so a refresh after unlinking or restoring
        // shows the current state.
        _ListView.Items.Clear();
        BKostenpost post;
        BElement? _element;
        ListViewItem lwi;
        IBegrotingsRegel? reg = null;
        BBgrBladRegel? bgrRegel = null;
        for (int i = 0; i < m_Begroting._MeetstaatKoppelingen.Count; i++)
        {
            BMeetstaatKoppeling kps = m_Begroting._MeetstaatKoppelingen[i];
            // Only links belonging to the given sheet are shown; links of other sheets are
            // skipped.
            if (kps._MeetstaatId == meetstaat._Id)
            {
                if (kps._DocumentId == 0)
                {
                    //functieregel in BBD heeft document id op 0
                    foreach (BBgrBladRegel bbgrRegel in m_Begroting._Bbd._Tabel._Lijst)
                    {
                        if (bbgrRegel._Functie != null)
                        {   //oplossing: absolute waarden vergelijken
                            // Only absolute values are compared, so a link id of -12 matches a
                            // function row whose MstKid is 12 and the other way round; the first
                            // match wins.
                            if (Math.Abs(bbgrRegel._Functie._MstKid) == Math.Abs(kps._KoppelingId))
                            {
                                bgrRegel = bbgrRegel;
                                s[0] = bgrRegel._Functie._CclCde;
                                s[1] = bgrRegel._Functie._Stk;
                                s[2] = bgrRegel._Functie._Oms;
                                s[3] = bgrRegel._Functie._Hvh.ToString();   //zonder GetNummerAsString()
                                s[4] = bgrRegel._Functie._Enh;
                                break;
                            }
                        }
                    }
                }// if functie b.b.
                else
                {
                    try
                    {
                        // When this lookup throws one of the three caught exception types, reg
                        // stays null, an error is logged, a message is shown and no item is added
                        // for this link; any other exception type is not caught.
                        reg = m_Begroting._Stu.GeefBegrotingsRegel(kps._DocumentId);
                        switch (reg._OnderbouwingType)
                        {
                            case EOnderbouwing.Element:
                                _element = (BElement)reg;
                                s[0] = _element._CclCde;
                                // Column Stk gets the quantity text with its unit (true asks
                                // GeefString to show the unit).
                                s[1] = _element.GeefString(BBegrotingsRegel.EGegeven.Hoeveelheid, true); // toonEenheid true gebruiken
                                s[2] = _element._Omschrijving;
                                s[3] = _element._Hvh.ToString();   // Heel raar, maar toch bewust ook Hvh nog onder kolom Hvh zetten en dus niet onder kolom Eenheid. Dit was vroeger ook al zo
                                s[4] = _element._Enh;
                                break;
                            case EOnderbouwing.Kostenpost:
                                post = (BKostenpost)reg;
                                s[0] = post._CclCde;
                                s[1] = post.GeefString(BBegrotingsRegel.EGegeven.Hoeveelheid, true); // toonEenheid true gebruiken
                                s[2] = post._Omschrijving;
                                s[3] = post._Hvh.ToString();   // Heel raar, maar toch bewust ook Hvh nog onder kolom Hvh zetten en dus niet onder kolom Eenheid. Dit was vroeger ook al zo
                                // A cost item takes its unit from its resource, while an element
                                // carries the unit itself.
                                s[4] = post._Middel._Enh;
                                break;
                        }
                    }
                    catch (Exception ex) when (ex is BlException or DbException or UiException)
                    {
                        _logger.LogError(ex, "Begrotingsregels met id[{id}] bestaan niet meer.TRF11", kps._DocumentId);
                        ToonMeldingStr(ProjectResources.TRF1);
                    }
                }

                // The function-row branch and the document branch each fill only their own
                // variable, so at most one of these two blocks adds an item per link.
                if (bgrRegel != null)
                {
                    lwi = new ListViewItem(s)
                    {
                        Tag = bgrRegel
                    };
                    // Reset so the next link does not add this row again.
                    bgrRegel = null;
                    _ListView.Items.Add(lwi);
                }

                if (reg != null)
                {
                    lwi = new ListViewItem(s)
                    {
                        Tag = reg
                    };
                    reg = null;
                    _ListView.Items.Add(lwi);
                }
            }
        }
    }

    private void VerversMeetstaatGegevens()
    {
        // The refresh only reaches the parent when it is a BucTitel; otherwise nothing is
        // refreshed.
        if (Parent is BucTitel parentCtl)
            parentCtl.Verversen(ETeVerversen.Alles);
    }

    #region ONCLICK ***************************************************************

    /// <summary>
    /// Jumps to the focused row in the active estimate window; with no focused item, or when the
    /// active MDI child is not a BTradRefChild, nothing moves.
    /// </summary>
    public override void DefaultAktie(object sender, EventArgs e)
    {
        if (_ListView.FocusedItem == null)
            return;

        ListViewItem? lstItem = _ListView.FocusedItem;
        BTradRefChild? tradList = _client.ActiveMdiChild as BTradRefChild;
        IBegrotingsRegel? reg;
        int index;
        // Exact type match: the Tag must be a BBgrBladFunctieRegel itself, not a subtype.
        if (lstItem.Tag.GetType() == typeof(BBgrBladFunctieRegel))
        {
            // i counts every row of the sheet table, not just function rows, so it is the row
            // position used for the grid.
            int i = 0;
            foreach (BBgrBladRegel bbrRegel in m_Begroting._Bbd._Tabel._Lijst)
            {
                if (bbrRegel.GetType() == typeof(BBgrBladFunctieRegel))
                {
                    if (lstItem.Tag == bbrRegel)
                    {
                        if (tradList != null)
                        {
                            BucGrid activeGrid = tradList._ActieveGrid;
                            activeGrid.BSetActiveRowIndex(i);
                            activeGrid.BShowActiveCell(EGridToonRij.Center);
                        }
                        break;
                    }
                }
                i++;
            }
        }
        else
        {
            // Tags that are not a BBegrotingsRegel end the action here.
            reg = lstItem.Tag as BBegrotingsRegel;
            if (reg == null)
                return;
            // ZoekId turns the row's id into its index in _Stu, which GaNaarStuIndex expects.
            index = m_Begroting._Stu.ZoekId(reg._Id);
            if (tradList != null)
            {
                tradList.GaNaarStuIndex(index);
                // Also shows the sheet for that row, using the sheet's own layout.
                tradList.ToonMeetstaat(reg, m_Meetstaat, m_Meetstaat._Opmaak);
            }
        }
    }

    public void CmGaNaar_Click(object? sender, EventArgs? e)
    {
        // Telemetry is recorded before the focus check, so clicks with nothing focused are counted
        // too.
        _telemetryClient.TrackMenuItem(nameof(BTucBeheerMtsBgrRegels) + ".cmGaNaar_Click");
        DefaultAktie(sender!, e!);
    }

    public void CmOmsNaarMts_Click(object? sender, EventArgs? e)
    {
        _telemetryClient.TrackMenuItem(nameof(BTucBeheerMtsBgrRegels) + ".cmOmsNaarMts_Click");
        if (_ListView.FocusedItem == null)
            return;

        ListViewItem? lstItem = _ListView.FocusedItem;
        if (lstItem.Tag.GetType() == typeof(BBgrBladFunctieRegel))
        {
            foreach (BBgrBladRegel btarr in m_Begroting._Bbd._Tabel._Lijst)
            {
                if (btarr.GetType() == typeof(BBgrBladFunctieRegel))
                {
                    if (lstItem.Tag == btarr)
                    {
                        // Renames the sheet to the function row's description; the sheet version
                        // is raised and the callback runs only when the command reports success.
                        BMeetstaatOpdracht_Hernoemen opdracht = new(m_Meetstaat, btarr.GeefString(BBgrBladRegel.EBbdGegeven.Omschrijving));
                        if (m_Begroting.OpdrachtUitvoeren(opdracht))
                        {
                            m_Begroting.VerhoogMeetstaatVersie();
                            m_VerversMeetstaat?.Invoke(m_Meetstaat);
                        }
                        break;
                    }
                }
            }
        }
        else
        {
            if (lstItem.Tag is BBegrotingsRegel reg)
            {
                // Same rename for an estimate row, taking its description directly from the Tag.
                BMeetstaatOpdracht_Hernoemen opdracht = new(m_Meetstaat, reg._Omschrijving);
                if (m_Begroting.OpdrachtUitvoeren(opdracht))
                {
                    m_Begroting.VerhoogMeetstaatVersie();
                    m_VerversMeetstaat?.Invoke(m_Meetstaat);
                }
            }
        }
    }

    public void CmKoppelingVerbreken_Click(object? sender, EventArgs? e)
    {
        _telemetryClient.TrackMenuItem(nameof(BTucBeheerMtsBgrRegels) + ".cmKoppelingVerbreken_Click");
        if (_ListView.SelectedItems.Count > 0)
        {
            // s collects _Stu indexes of estimate rows, b collects table positions of function
            // rows; the two are unlinked through different owners.
            BSelectie s = new();
            BSelectie b = new();
            // Taken before the list is rebuilt, so GaNaarItem can put the focus back at the same
            // position afterwards.
            int focIndex = GeefFocusIndex();
            int counter = 0;

            foreach (ListViewItem item in _ListView.SelectedItems)
            {
                if (item.Tag.GetType() == typeof(BBgrBladFunctieRegel))
                {
                    // Reset per selected item, so counter ends up as the row's position in the
                    // whole table, non-function rows included.
                    counter = 0;
                    foreach (BBgrBladRegel bbrRegel in m_Begroting._Bbd._Tabel._Lijst)
                    {
                        if (bbrRegel.GetType() == typeof(BBgrBladFunctieRegel))
                        {
                            if (item.Tag == bbrRegel)
                            {
                                b.Toevoegen(counter);
                            }
                        }
                        counter++;
                    }
                }
                else
                {
                    if (item.Tag is BBegrotingsRegel breg)
                    {
                        int wis = m_Begroting._Stu.ZoekId(breg._Id);
                        s.Toevoegen(wis);
                    }
                }
            }
            var controlecount = s.GeefAantal() + b.GeefAantal();
            // The count fills the message and adds an "s" suffix when more than one row is chosen:
            // 3 rows give "s", 1 row gives none.
            var controletxt = string.Format(ProjectResources.TRM0001, controlecount, controlecount > 1 ? "s" : string.Empty); //Weet U zeker dat U de gekozen regel/regels wilt ontkoppelen?

            var vraag = _lanraVan.GeefApplicatieNaam();
            var btn = MessageBoxButtons.YesNo;
            // Nothing is unlinked unless the user answers Yes.
            if (MessageBox.Show(controletxt, vraag, btn) == DialogResult.Yes)
            {
                // Function rows are unlinked by table position, then estimate rows by _Stu index.
                m_Begroting._Bbd._Tabel.MeetstaatOntkoppelen(b);
                m_Begroting.MeetstaatOntkoppelen(s, true, true); // overtypen opheffen = true + eenheidprijs/-bedrag ook verwijderen = true
                // Refreshes the parent first, then rebuilds this list from the updated links and
                // restores the focus position.
                VerversMeetstaatGegevens();
                ToonRegels(m_Meetstaat);
                GaNaarItem(focIndex);
            }
        }
    }

    /// <summary>
    /// Restores links for the selected rows, collecting them the same way as unlinking, but without
    /// asking for confirmation.
    /// </summary>
    public void CmKoppelingHerstellen_Click(object? sender, EventArgs? e)
    {
        _telemetryClient.TrackMenuItem(nameof(BTucBeheerMtsBgrRegels) + ".cmKoppelingHerstellen_Click");
        if (_ListView.SelectedItems.Count > 0)
        {
            BSelectie s = new();
            BSelectie b = new();
            int focIndex = GeefFocusIndex();
            int counter = 0;

            foreach (ListViewItem item in _ListView.SelectedItems)
            {
                if (item.Tag.GetType() == typeof(BBgrBladFunctieRegel))
                {
                    counter = 0;
                    foreach (BBgrBladRegel bbrRegel in m_Begroting._Bbd._Tabel._Lijst)
                    {
                        if (bbrRegel.GetType() == typeof(BBgrBladFunctieRegel))
                        {
                            if (item.Tag == bbrRegel)
                            {
                                b.Toevoegen(counter);
                            }
                        }
                        counter++;
                    }
                }
                else
                {
                    if (item.Tag is BBegrotingsRegel breg)
                    {
                        int wis = m_Begroting._Stu.ZoekId(breg._Id);
                        s.Toevoegen(wis);
                    }
                }
            }
            // Function rows are restored by table position and estimate rows by _Stu index,
            // followed by the same refresh, rebuild and refocus as after unlinking.
            m_Begroting._Bbd._Tabel.MeetstaatHerstellen(b);
            m_Begroting.MeetstaatHerstellen(s);
            VerversMeetstaatGegevens();
            ToonRegels(m_Meetstaat);
            GaNaarItem(focIndex);
        }
    }
    #endregion
}
