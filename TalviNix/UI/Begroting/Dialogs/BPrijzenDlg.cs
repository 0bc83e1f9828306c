/*
 * Shows the structure of a reference budget or price book as a grid-style tree, lets the user
 * search it, and copies or overwrites the selected lines into a target budget. OnLoad must run
 * first because it captures m_RootColumnSet, which Init fills with one column per price-book
 * column. Init must come before ToonPrijzen and any search or copy, since they all read
 * m_PrijzenBoek, m_RefBegroting and m_DoelBegroting. The tree is built a few levels deep and then
 * filled further as nodes expand. Each node's Tag holds its BStructuurRegel, which search,
 * selection and copying all read back. The header-line, sub-element, hour-norm and visible-column
 * choices are stored in _lanraVan.Dialog.Prices settings and read back on the first Init.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using LanraVan;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Microsoft.Extensions.Logging;
using SystemColors = System.Drawing.SystemColors;

namespace TalviNix.UI.Begroting.Dialogs
{
    public partial class BPrijzenDlg : BUserControl
    {
        /// <summary>
        /// Builds the child controls only; the price book and both budgets stay null until Init is
        /// called.
        /// </summary>
        public BPrijzenDlg()
        {
            InitializeComponent();
        }
        #region afhandelingscode

        /// <summary>
        /// Chooses which structure search ZoekInTree runs; BepaalZoekGegeven(string) maps a column
        /// name to one of these values.
        /// </summary>
        public enum EZoekGegeven
        {
            Code = 0,
            Omschrijving = 1,
            GTINArtikelCode = 2,
            Leveranciernaam = 3,
            LeverancierArtikelcode = 4
        }

        /// <summary>
        /// MaakNodeColumn multiplies a column's BasisUnits by this value to get its width in
        /// pixels.
        /// </summary>
        private const int c_KolomBasisUnitInPixels = 30;
        /// <summary>
        /// Resolved from the IoC container when the control is created; supplies the stored dialog
        /// settings, the application name and the resource-option question.
        /// </summary>
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly ILogger<BPrijzenDlg> _logger = IoC.ResolveLogger<BPrijzenDlg>();
        private string m_RegSubKey = string.Empty;
        /// <summary>
        /// Set while TekenTree rebuilds the tree after a NullReferenceException, so a failure
        /// during that rebuild only logs and cannot start another rebuild.
        /// </summary>
        private bool m_TreeHerstellen;

        /// <summary>
        /// The setter ignores null, so the value is never null and starts as an empty string;
        /// ToonPrijzen sets it to "Optie".
        /// </summary>
        public string _RegSubKey
        {
            get { return m_RegSubKey; }
            set
            {
                if (value != null)
                    m_RegSubKey = value;
            }
        }

        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

        /// <summary>
        /// Left-hand node images: the closed folder marks non-cost lines and the price-book image
        /// marks cost lines. Dispose releases both explicitly.
        /// </summary>
        private readonly Image m_ImageMapDicht = Properties.Resources.Map_dicht_16x16;
        private readonly Image m_ImagePrijzenboek = Properties.Resources.Prijzenboek_16x16;

        /// <summary>
        /// Returns false when no price book has been loaded; otherwise compares its file name with
        /// pad, ignoring case.
        /// </summary>
        internal bool HeeftRefBegroting(string pad)
        {
            return m_PrijzenBoek != null && string.Compare(m_PrijzenBoek.Bestandsnaam, pad, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Matches the selected search item against the column names exactly (ordinal,
        /// case-sensitive) and derives m_ZoekGegeven from the matching name. If nothing matches,
        /// m_ZoekGegeven keeps its previous value.
        /// </summary>
        private void BepaalZoekGegeven()
        {
            var zoek = m_ulcbeZoekGegeven.SelectedItem.DataValue.ToString();
            foreach (var kolomInfo in m_PrijzenBoek.Kolommen)
            {
                if (string.Compare(zoek, kolomInfo.Naam, StringComparison.Ordinal) == 0)
                    m_ZoekGegeven = BepaalZoekGegeven(kolomInfo.Naam);
            }
        }

        /// <summary>
        /// Maps a column name, ignoring case, to one bit: Code 1, Omschrijving 2, Prijs 4, GTIN 8,
        /// Leveranciernaam 16, LeverancierArtikelcode 32, and anything else 0. ZetKolomStatus ORs
        /// these bits together, so checking Code and Prijs gives 1|4 = 5.
        /// </summary>
        private int BepaalFlagsvalue(string naam)
        {
            if (string.Compare(naam, BPrijzenBoek.CodeTekst, StringComparison.OrdinalIgnoreCase) == 0) return 1;
            if (string.Compare(naam, BPrijzenBoek.OmschrijvingTekst, StringComparison.OrdinalIgnoreCase) == 0) return 2;
            if (string.Compare(naam, BPrijzenBoek.PrijsTekst, StringComparison.OrdinalIgnoreCase) == 0) return 4;
            if (string.Compare(naam, BPrijzenBoek.GtinArtikelcodeTekst, StringComparison.OrdinalIgnoreCase) == 0) return 8;
            if (string.Compare(naam, BPrijzenBoek.LeveranciernaamTekst, StringComparison.OrdinalIgnoreCase) == 0) return 16;
            if (string.Compare(naam, BPrijzenBoek.LeverancierArtikelcodeTekst, StringComparison.OrdinalIgnoreCase) == 0)
                return 32;
            return 0;
        }

        /// <summary>
        /// Uses exact, case-sensitive equality. Any name other than the four tested here, including
        /// the price column, falls back to Omschrijving.
        /// </summary>
        private EZoekGegeven BepaalZoekGegeven(string naam)
        {
            if (naam == BPrijzenBoek.CodeTekst)
                return EZoekGegeven.Code;
            if (naam == BPrijzenBoek.GtinArtikelcodeTekst)
                return EZoekGegeven.GTINArtikelCode;
            if (naam == BPrijzenBoek.LeverancierArtikelcodeTekst)
                return EZoekGegeven.LeverancierArtikelcode;
            if (naam == BPrijzenBoek.LeveranciernaamTekst)
                return EZoekGegeven.Leveranciernaam;
            return EZoekGegeven.Omschrijving;
        }

        /// <summary>
        /// Scans the items from last to first and selects the highest-index item whose name maps to
        /// the requested kind. Because unrecognised names map to Omschrijving, such items also
        /// count for Omschrijving. If no item matches, the selection is left unchanged.
        /// </summary>
        private void ZoekGegevenInstellen(EZoekGegeven zoekGegeven)
        {
            for (var i = m_ulcbeZoekGegeven.Items.Count - 1; i >= 0; i--)
            {
                var naam = m_ulcbeZoekGegeven.Items[i].DataValue.ToString();
                var type = BepaalZoekGegeven(naam);
                if (type == zoekGegeven)
                {
                    m_ulcbeZoekGegeven.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// prijzenBoek is dereferenced immediately, so it must not be null. The target budget is
        /// taken from the price book's TradBegrChild and the reference budget from its BegrotingUi.
        /// Only the first call (while m_PrijzenBoek was still null) builds the columns and combos,
        /// sets visibility and loads stored options; later calls swap the book and budgets but keep
        /// the existing columns.
        /// </summary>
        internal void Init(IPrijzenBoek prijzenBoek, bool heeftKopregelOvernemenOptie, bool heeftToonGegevensCombo,
            bool heeftUnetoOptions)
        {
            // Must be evaluated before m_PrijzenBoek is overwritten on the next line.
            var isNieuw = m_PrijzenBoek == null;
            m_PrijzenBoek = prijzenBoek;
            m_DoelBegroting = m_PrijzenBoek.TradBegrChild._BegrotingUi._Begroting;
            m_RefBegroting = m_PrijzenBoek.BegrotingUi._Begroting;

            if (isNieuw)
            {
                //Kolommen opbouwen
                foreach (var kolomInfo in m_PrijzenBoek.Kolommen)
                    MaakNodeColumn(kolomInfo.Naam, kolomInfo.Titel, kolomInfo.Align, kolomInfo.BasisUnits);

                //Zoekgegevens maken
                if (m_ulcbeZoekGegeven.Items.Count == 0)
                {
                    // The empty-items check prevents duplicates. Only columns flagged ZoekItem
                    // become search choices, stored under their column name, which
                    // BepaalZoekGegeven later matches back.
                    m_ulcbeZoekGegeven.BeginUpdate();
                    foreach (var kolomInfo in m_PrijzenBoek.Kolommen)
                    {
                        if (kolomInfo.ZoekItem)
                            m_ulcbeZoekGegeven.Items.Add(kolomInfo.Naam);
                    }

                    m_ulcbeZoekGegeven.EndUpdate();
                }

                //Toongegevens maken
                if (m_ulcbeToonGegeven.Items.Count == 0)
                    if (heeftToonGegevensCombo)
                    {
                        // One item per column, in column order. ToonPrijzen and ZetKolomStatus
                        // rely on item j belonging to Kolommen[j].
                        m_ulcbeToonGegeven.BeginUpdate();
                        foreach (var kolomInfo in m_PrijzenBoek.Kolommen)
                            m_ulcbeToonGegeven.Items.Add(kolomInfo.Naam);
                        m_ulcbeToonGegeven.EndUpdate();
                    }
                // ToonPrijzen tests Enabled to decide whether to sync check states, so a hidden
                // combo is also disabled.
                m_ulcbeToonGegeven.Visible = m_ulcbeToonGegeven.Enabled = heeftToonGegevensCombo;

                m_ugbUurnormtype.Enabled = m_ugbUurnormtype.Visible = heeftUnetoOptions;
                // Both checkboxes are shown or hidden together, and _InclParentElt and
                // _InclChildElt read their Checked state.
                m_cbxKopregel.Enabled = m_cbxSubelementen.Enabled = m_cbxKopregel.Visible = m_cbxSubelementen.Visible =
                    heeftKopregelOvernemenOptie;

                if (heeftKopregelOvernemenOptie)
                {
                    // Without a stored value, both options default to checked.
                    m_cbxKopregel.Checked = _lanraVan.Dialog.Prices.HeaderLine.Value.GetValueOrDefault(true);
                    m_cbxSubelementen.Checked = _lanraVan.Dialog.Prices.SubElements.Value.GetValueOrDefault(true);
                }

                if (heeftUnetoOptions)
                {
                    // A missing stored value becomes 0, the first option. The index is applied
                    // only when it lies between 0 and the option count minus one; otherwise the
                    // current selection stays.
                    var value = _lanraVan.Dialog.Prices.UurnormType.Value.GetValueOrDefault();
                    if (value >= 0 && value < m_uosActieveNorm.Items.Count)
                    {
                        m_uosActieveNorm.ValueList.SelectedIndex = value;
                    }
                }
            }
        }


        /// <summary>
        /// Does nothing when no price book is loaded. Otherwise asks the price book's TradBegrChild
        /// to close the reference database, passing true.
        /// </summary>
        public void AfsluitenReferentie()
        {
            m_PrijzenBoek?.TradBegrChild.AfsluitenReferentie(m_PrijzenBoek.BegrotingUi._BegrotingDb, true);
        }

        /// <summary>
        /// Warning box owned by this control, with the application name as caption.
        /// </summary>
        private void ToonMeldingStr(string msg)
        {
            MessageBox.Show(this, msg, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }


        /// <summary>
        /// Recursively adds structure indexes to selectie. Comment and cost lines are always added;
        /// other line types below Element are ignored. A nested element is added only when both the
        /// header and sub-element options are on. The starting element (isKopRegel) is never added
        /// here; callers add it themselves.
        /// </summary>
        private void AddOndbwRegels(IBegrotingsRegel regel, IStructuur structuur, BSelectie selectie, int index,
            bool isKopRegel)
        {
            switch (regel._OnderbouwingType)
            {
                case EOnderbouwing.Element:
                    // For example, take a header element with cost line C1 and sub-element S
                    // holding cost line C2. With only sub-elements on, C1 and C2 are added but S
                    // is not. With sub-elements off, only C1 is added.
                    if (!isKopRegel && _InclParentElt && _InclChildElt)
                        selectie.Toevoegen(index);
                    if (isKopRegel || _InclChildElt)
                    {
                        // The loop relies on GeefOnderbouwing moving index forward by reference on
                        // each true result. The recursive call receives index by value, so
                        // descending into a child does not move this loop's position.
                        while (structuur.GeefOnderbouwing(regel._Id, ref index))
                        {
                            var bStructuurRegel = structuur.LeesBegrotingsRegel(index);
                            var regelOb = bStructuurRegel._Regel;
                            AddOndbwRegels(regelOb, structuur, selectie, index, false);
                        }
                    }

                    break;
                case EOnderbouwing.Commentaar:
                case EOnderbouwing.Kostenpost:
                    selectie.Toevoegen(index);
                    break;
            }
        }

        /// <summary>
        /// Builds a selection of reference-structure indexes from the selected tree nodes and
        /// checks currencies. It then either overwrites the active grid row (overschrijven) or
        /// inserts the lines, and finally recalculates and refreshes the target. How nodes become
        /// selection entries depends on ZoekboomMode.
        /// </summary>
        private void CmOverschrijvenToevoegen(bool overschrijven)
        {
            var selectie = new BSelectie();
            int stuIndex;
            var nodeCollection = m_ultraTree.SelectedNodes;
            BElement parentElt = null;


            // In non-price modes an element contributes only its sub-lines, through
            // AddOndbwRegels; any other line is added itself. The header option is not consulted
            // here.
            if (m_PrijzenBoek.ZoekboomMode != BPrijzenBoek.EZoekboomMode.Prijzen)
            {
                foreach (var node in nodeCollection)
                {
                    if (node != null)
                    {
                        var structuurRegel = (BStructuurRegel)node.Tag;
                        var regel = structuurRegel._Regel;
                        stuIndex = m_RefBegroting._Stu.ZoekId(regel._Id);

                        switch (regel._OnderbouwingType)
                        {
                            case EOnderbouwing.Element:
                                AddOndbwRegels(regel, m_RefBegroting._Stu, selectie, stuIndex, true);
                                break;
                            default:
                                selectie.Toevoegen(stuIndex);
                                break;
                        }
                    }
                }

                // An empty selection shows a warning but does not return, so the method still
                // recalculates and refreshes.
                if (selectie.IsLeeg())
                {
                    MessageBox.Show(ProjectResources.TRA015012232, ProjectResources.TRA015012233,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                var isfirst = true;
                foreach (var node in nodeCollection)
                {
                    if (isfirst)
                    {
                        // parentElt comes only from the first entry of SelectedNodes. It is that
                        // node's element, or null when the line is not an element; the insert path
                        // uses it when the header option is on.
                        parentElt = node?.Tag is BStructuurRegel structRegel ? structRegel._Regel as BElement : null;
                        isfirst = false;
                    }

                    if (node != null)
                    {
                        var structuurRegel = (BStructuurRegel)node.Tag;
                        var regel = structuurRegel._Regel;
                        stuIndex = m_RefBegroting._Stu.ZoekId(regel._Id);
                        var niveau = m_RefBegroting._Stu.GeefNiveau(stuIndex);
                        // Writes the current level back into the line held in the node's Tag.
                        structuurRegel._Niveau = niveau;

                        if (regel._OnderbouwingType == EOnderbouwing.Element)
                        {
                            // An element is added itself only with the header option, then its
                            // sub-lines are added through AddOndbwRegels.
                            if (_InclParentElt)
                                selectie.Toevoegen(stuIndex);
                            AddOndbwRegels(regel, m_RefBegroting._Stu, selectie, stuIndex, true);
                        }
                        else
                        {
                            selectie.Toevoegen(stuIndex);
                            // A non-element line with the header option also brings its parent.
                            // Only indexes above 0 count, so the root (0) and a not-found result
                            // (-1) are skipped.
                            if (_InclParentElt)
                            {
                                stuIndex = m_RefBegroting._Stu.ZoekParent(stuIndex);
                                if (stuIndex > 0)
                                {
                                    niveau = m_RefBegroting._Stu.GeefNiveau(stuIndex);
                                    m_RefBegroting._Stu[stuIndex]._Niveau = niveau;
                                    selectie.Toevoegen(stuIndex);
                                }
                            }
                        }
                    }
                }

                // Same as above: the message is informational and execution continues.
                if (selectie.IsLeeg())
                {
                    MessageBox.Show(ProjectResources.TRA015012234, ProjectResources.TRA015012235,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            //Alle selectie nodes in de banaan gooien... voor het hele elt de referentie is ingeladen (Bookmarks!?)
            if (selectie != null && selectie.GeefAantal() > 0)
            {
                int rijIndex;
                // Runs only when some selected cost line uses a currency other than the reference
                // budget's own. Each distinct currency is then looked up by code (ordinal) in the
                // target budget. The first one missing aborts with a message, before anything is
                // copied or recalculated.
                if (HeeftMeerdereValuta(selectie))
                {
                    string valutaAanduiding = null;
                    foreach (var valutaRijVzl in GeefValutaVzl(selectie))
                    {
                        var gevonden = false;
                        foreach (var valutaRij in m_DoelBegroting.BegrotingsValuta)
                        {
                            if (string.Compare(valutaRijVzl._Aanduiding, valutaRij._Aanduiding, StringComparison.Ordinal) != 0)
                            {
                                continue;
                            }

                            gevonden = true;
                            break;
                        }

                        if (!gevonden)
                        {
                            valutaAanduiding = valutaRijVzl._Aanduiding;
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(valutaAanduiding))
                    {
                        var msg = $"{ProjectResources.TRA0036}\r\n{ProjectResources.TRA015012236}{BStatics.c_Spatie}{m_RefBegroting._Naam}{BStatics.c_Spatie}{ProjectResources.TRA015012237}{valutaAanduiding}{ProjectResources.TRA015012238}";
                        ToonMeldingStr(msg);
                        return;
                    }
                }

                // The active row of the target grid, mapped to a structure index through
                // GeefBegrotingTabel().StuIndex.
                var gridIndex = m_PrijzenBoek.TradBegrChild._ActieveGrid.BGetActiveRowIndex();
                if (overschrijven)
                {
                    // Overwriting needs exactly one selected line; any other count shows a message
                    // and returns without recalculating.
                    if (selectie.GeefAantal() == 1)
                    {
                        rijIndex = m_PrijzenBoek.TradBegrChild.GeefBegrotingTabel().StuIndex(gridIndex);
                        if (m_PrijzenBoek.ZoekboomMode == BPrijzenBoek.EZoekboomMode.Prijzen)
                        {
                            // Replaces the resource on the target row with the selected reference
                            // line. ControlevraagMiddelVervangen is passed as the confirmation
                            // callback, and the view is updated only when VervangMiddel returns
                            // true.
                            var vervangOpdracht = new BBegroting.BVervangMiddel(m_RefBegroting, selectie[0])
                            {
                                StuIndexDoel = rijIndex,
                                Controlevraag = ControlevraagMiddelVervangen
                            };
                            if (m_DoelBegroting.VervangMiddel(vervangOpdracht))
                                vervangOpdracht.SetView(m_PrijzenBoek.TradBegrChild.GeefHuidigeContext());
                        }
                        else
                        {
                            //Controleren of je wel op een kostenpost aan het overschrijven bent
                            if (m_DoelBegroting._Stu[rijIndex]._Tpe != EOnderbouwing.Kostenpost)
                            {
                                // Outside price mode the target row must be a cost line; otherwise
                                // the method stops with a message.
                                ToonMeldingStr(ProjectResources.TRA015012240);
                                return;
                            }

                            //Alleen de vraag middelen al aanwezig optie tonen als je 
                            //  1. UMH Begroting of Leveranciersprijzenboek hebt naar een UMC/UNETO/Ontwerpraming (return true)
                            //  2. je normaal 
                            var addOption = default(bool?);
                            // addOption stays null unless the user is asked. For a UMC target the
                            // question is asked only when at least two target cost lines share the
                            // row's resource code, the row itself included. A non-UMC target gets
                            // false.
                            if (m_DoelBegroting._Umc)
                            {
                                var middelCode = GeefMiddelCode(rijIndex, m_DoelBegroting);
                                if (AantalMiddelenInDoelbegrotingMeerDan(1, middelCode))
                                {
                                    addOption = _lanraVan.Functions.VraagMiddelOptie(this);
                                }
                            }
                            else
                                addOption = false;

                            // Only an explicit true skips the norm merge; both null and false
                            // carry it out.
                            if (addOption != true)
                                using (new BZandloper())
                                {
                                    var addNormDefault = ActieveNormNaarUurnormType(m_uosActieveNorm.ValueList.SelectedIndex);
                                    var vervangMedOpdracht = m_DoelBegroting.AanvullenUnetoVNINormen(rijIndex, selectie[0],
                                        m_RefBegroting, addNormDefault);
                                    vervangMedOpdracht.SetView(m_PrijzenBoek.TradBegrChild.GeefHuidigeContext());
                                }
                        }
                    }
                    else
                    {
                        var msg = $"{ProjectResources.TRA0036}\r\n{ProjectResources.TRA015012239}{BStatics.c_Spatie}{selectie.GeefAantal()}{BStatics.c_Spatie}{ProjectResources.TRA01501224}";
                        ToonMeldingStr(msg);
                        return;
                    }
                }
                else
                {
                    // Decides between the UMC alternative copy (false) and the ordinary copy
                    // (true). A non-UMC target always copies normally. A UMC target asks only when
                    // the first selected line's resource code already occurs on at least one
                    // target cost line.
                    BBegroting.BKopieerBgrRegelsUMCRefAltF kopieerBgrRegelsOpdracht = null;
                    var addOption = default(bool?);

                    if (m_DoelBegroting._Umc)
                    {
                        var middelCode = GeefMiddelCode(selectie[0], m_RefBegroting);
                        if (AantalMiddelenInDoelbegrotingMeerDan(0, middelCode))
                            addOption = _lanraVan.Functions.VraagMiddelOptie(this);
                        else
                            addOption = true;
                    }
                    else
                        addOption = true;

                    //Kijk of het het weergeven van het element op basis van parent en subelementen
                    using (new BZandloper())
                    {
                        // When VraagMiddelOptie returns null, neither copy runs, but the
                        // recalculation below still happens.
                        if (addOption == false)
                        {
                            // With the header option and an element as the first selection, the
                            // copy command is built from that element rather than from the
                            // collected selection.
                            if (parentElt != null && _InclParentElt)
                            {
                                kopieerBgrRegelsOpdracht = parentElt.MaakKopieerBegrotingsRegelsOpdrachtRefUmcAltF();
                                kopieerBgrRegelsOpdracht.StuIndexDoel =
                                    m_PrijzenBoek.TradBegrChild.GeefBegrotingTabel().StuIndex(gridIndex);
                                m_DoelBegroting.KopieerBegrotingsRegels(kopieerBgrRegelsOpdracht);
                            }
                            else
                            {
                                kopieerBgrRegelsOpdracht = new BBegroting.BKopieerBgrRegelsUMCRefAltF(m_RefBegroting, selectie);
                                // The hour-norm type is set on the copy only in supplier-price
                                // mode, taken from the option set.
                                if (m_PrijzenBoek.ZoekboomMode == BPrijzenBoek.EZoekboomMode.LeverancierPrijzen)
                                {
                                    kopieerBgrRegelsOpdracht._UurnormType =
                                        ActieveNormNaarUurnormType(m_uosActieveNorm.ValueList.SelectedIndex);
                                }

                                kopieerBgrRegelsOpdracht.StuIndexDoel =
                                    m_PrijzenBoek.TradBegrChild.GeefBegrotingTabel().StuIndex(gridIndex);
                                m_DoelBegroting.KopieerBegrotingsRegels(kopieerBgrRegelsOpdracht);
                            }
                        }

                        if (addOption == true)
                        {
                            // The ordinary copy goes through TradBegrChild.BegrotingKopieer and
                            // sets no StuIndexDoel here, unlike the UMC branches.
                            var kopieerBgrRegelsOpdracht2 = new BBegroting.BKopieerBgrRegels(m_RefBegroting, selectie);
                            if (m_PrijzenBoek.ZoekboomMode == BPrijzenBoek.EZoekboomMode.LeverancierPrijzen)
                            {
                                kopieerBgrRegelsOpdracht2._UurnormType =
                                    ActieveNormNaarUurnormType(m_uosActieveNorm.ValueList.SelectedIndex);
                            }

                            m_PrijzenBoek.TradBegrChild.BegrotingKopieer(kopieerBgrRegelsOpdracht2);
                        }
                    }
                }
            }

            // Reached after every path except the early returns. Recalculates at line depth and
            // refreshes the grid, then gives focus back to this control.
            m_DoelBegroting.Rekenen(ERekendiepte.Regel);
            m_PrijzenBoek.TradBegrChild.Verversen(ETeVerversen.Grid);

            //We hebben de dialoog niet ververst, maar verschoven...
            Focus();
        }


        /// <summary>
        /// Reads the resource code of the line at stuIndex in the given budget. The overwrite path
        /// passes the target budget and the insert path the reference budget.
        /// </summary>
        private string GeefMiddelCode(int stuIndex, IBegroting begroting)
        {
            return begroting._Stu.LeesBegrotingsRegel(stuIndex)._Regel._CclCde;
        }

        /// <summary>
        /// Counts target cost lines whose resource code equals middelCode (ordinal), scanning from
        /// the end, and returns true as soon as the count exceeds aantal. So aantal 0 means at
        /// least one match and aantal 1 means at least two.
        /// </summary>
        private bool AantalMiddelenInDoelbegrotingMeerDan(int aantal, string middelCode)
        {
            using (new BZandloper())
            {
                var doelstructuur = m_DoelBegroting._Stu;
                var itemCounter = 0; //alleen geselecteerde items
                for (var i = doelstructuur._Aantal - 1; i >= 0; --i)
                {
                    var structRegel = doelstructuur[i];
                    if (structRegel._Tpe != EOnderbouwing.Kostenpost) continue;
                    var regel = doelstructuur.GeefBegrotingsRegel(structRegel);
                    if (string.Compare(middelCode, regel._CclCde, StringComparison.Ordinal) != 0) continue;
                    if (++itemCounter > aantal)
                        return true; //bail
                }

                return false;
            }
        }

        /// <summary>
        /// The switch reads the option set's selected index: 0 BB, 1 BL, 2 NE, 3 NR. Any other
        /// index, such as -1 for no selection, gives Uneto_Vrij.
        /// </summary>
        private EUurnrmtpe ActieveNormNaarUurnormType(int actieveNorm)
        {
            var uurnormtype = EUurnrmtpe.Uneto_Vrij;
            switch (m_uosActieveNorm.ValueList.SelectedIndex)
            {
                case 0:
                    uurnormtype = EUurnrmtpe.Uneto_BB;
                    break;
                case 1:
                    uurnormtype = EUurnrmtpe.Uneto_BL;
                    break;
                case 2:
                    uurnormtype = EUurnrmtpe.Uneto_NE;
                    break;
                case 3:
                    uurnormtype = EUurnrmtpe.Uneto_NR;
                    break;
            }

            return uurnormtype;
        }

        /// <summary>
        /// Confirmation callback for replacing a resource. It asks only when either setting is on,
        /// and both default to on. It returns false only when the user answers No; with no question
        /// to ask (for example 0 lines, or 1 line including the active row) it returns true.
        /// </summary>
        private bool ControlevraagMiddelVervangen(string middelcode, int aantalKostenposten, bool inclActieveRegel)
        {
            if (_lanraVan.Functions.UMCBegrotingAskOnCopy.Value.GetValueOrDefault(true)
                || _lanraVan.Functions.KeepMiddelInUMCBegroting.Value.GetValueOrDefault(true))
            {
                string vraag = null;

                // Without the active row, 1 line gives TRA0129 and 2 or more give TRA0130. With
                // the active row, exactly 2 gives TRA0131, and more than 2 gives TRA0132.
                if (!inclActieveRegel)
                {
                    if (aantalKostenposten == 1)
                    {
                        vraag = ProjectResources.TRA0129;
                    }
                    else if (aantalKostenposten >= 2)
                    {
                        vraag = ProjectResources.TRA0130;
                    }
                }
                else if (aantalKostenposten == 2)
                {
                    vraag = ProjectResources.TRA0131;
                }
                else if (aantalKostenposten > 2)
                {
                    vraag = ProjectResources.TRA0132;
                    // For example, 4 lines including the active row are shown to the user as 3.
                    --aantalKostenposten; //actieve regel buiten beschouwing laten bij het tonen van het aantal 
                }

                if (vraag != null
                    && MessageBox.Show(string.Format(vraag, middelcode, aantalKostenposten), ProjectResources.TRA015012241, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reset rewinds the selection's cursor, which GeefVolgendeRange advances through half-open
        /// ranges [i, stop). Returns true at the first cost line whose resource currency differs
        /// from the reference budget's currency.
        /// </summary>
        private bool HeeftMeerdereValuta(BSelectie selectie)
        {
            selectie.Reset();
            while (selectie.GeefVolgendeRange(out var i, out var stop))
            {
                for (; i < stop; i++)
                {
                    var stuRegel = m_RefBegroting._Stu.LeesBegrotingsRegel(i);
                    if (stuRegel._Tpe == EOnderbouwing.Kostenpost)
                    {
                        if (stuRegel._Regel is BKostenpost bKostenpost &&
                            bKostenpost._Middel._VltId != m_RefBegroting._VltId)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Collects the distinct currencies of all selected cost lines, deduplicated by _VltId. For
        /// example, lines in currencies A, B, A give [A, B]. The reference budget's own currency is
        /// included when a line uses it.
        /// </summary>
        private List<BValutaDeco> GeefValutaVzl(BSelectie selectie)
        {
            var result = new List<BValutaDeco>();
            selectie.Reset();
            while (selectie.GeefVolgendeRange(out var i, out var stop))
            {
                for (; i < stop; i++)
                {
                    var stuRegel = m_RefBegroting._Stu.LeesBegrotingsRegel(i);
                    if (stuRegel._Tpe == EOnderbouwing.Kostenpost)
                    {
                        if (stuRegel._Regel is BKostenpost bKostenpost)
                        {
                            var vltId = bKostenpost._Middel._VltId;
                            var viewVzl = result.Find(v => v._VltId == vltId);
                            if (viewVzl != null) continue;
                            var valuta = m_RefBegroting.GeefValutaMetId(bKostenpost._Middel._VltId);
                            result.Add(valuta);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// m_Initialiseren makes ZetKolomStatus, which the show combo's ValueChanged handler calls,
        /// do nothing while check states are copied from the columns by index. The tree is then
        /// rebuilt collapsed. The finally block clears the flag and, only in price mode, runs
        /// ZetKolomStatus once to derive and store the flags.
        /// </summary>
        internal void ToonPrijzen()
        {
            try
            {
                m_Initialiseren = true;
                using (new BZandloper())
                {
                    ZetKolommenZichtbaar();

                    _RegSubKey = "Optie";

                    if (m_ulcbeToonGegeven.Enabled)
                    {
                        var j = 0;
                        foreach (var kolomInfo in m_PrijzenBoek.Kolommen)
                            m_ulcbeToonGegeven.Items[j++].CheckState = kolomInfo.Visible ? CheckState.Checked : CheckState.Unchecked;
                    }

                    VulTreeView(false);
                }
            }
            finally
            {
                m_Initialiseren = false;
                if (m_PrijzenBoek.ZoekboomMode == BPrijzenBoek.EZoekboomMode.Prijzen)
                    ZetKolomStatus();
            }
        }

        /// <summary>
        /// Collapses every top-level node together with all its descendants.
        /// </summary>
        internal void StructuurVolledigInklappen()
        {
            var nodeEnumerator = m_ultraTree.Nodes.GetEnumerator();
            while (nodeEnumerator.MoveNext())
            {
                var node = nodeEnumerator.Current;
                node?.CollapseAll();
            }
        }

        /// <summary>
        /// Entry point for a search started from outside. The text is kept in m_ZoekTekst so
        /// VisibleChanged can repeat the search later. Setting the text box resets the hit counter
        /// when the text changes. The search then runs as if the button had been clicked.
        /// </summary>
        internal void ZoekGegeven(string zoektxt, EZoekGegeven zoekGegeven)
        {
            m_ZoekTekst = zoektxt;
            m_txbZoek.Text = zoektxt;
            m_ZoekGegeven = zoekGegeven;
            ZoekGegevenInstellen(zoekGegeven);
            cm_Zoek_Click(null, null);
            BringToFront();
            m_ultraTree.Focus();
        }

        /// <summary>
        /// Clears the given collection and adds one node per direct child of the line at eltIndex,
        /// skipping comment and markup lines. Elements get a text node with columns hidden; cost
        /// lines get column cells. A child is recursed into only while its _Niveau is below niveau.
        /// Deeper lines are added later by m_ultraTree_AfterExpand.
        /// </summary>
        private void TekenTree(TreeNodesCollection nodes, int eltIndex, bool moetExpanded, int niveau)
        {
            var structuur = m_RefBegroting._Stu;
            var maxNiveau = structuur.GeefNiveau(0); //Root node
            UltraTreeNode node;

            try
            {
                var stuRegel = structuur.LeesBegrotingsRegel(eltIndex);
                var id = stuRegel._Id;
                nodes.Clear();

                for (var index = eltIndex;
                     structuur.GeefOnderbouwing(id, ref index);)
                {
                    stuRegel = structuur.LeesBegrotingsRegel(index);
                    if (stuRegel._Tpe is EOnderbouwing.Commentaar or EOnderbouwing.Opslagpost)
                        continue;

                    if (stuRegel._Tpe != EOnderbouwing.Kostenpost)
                    {
                        var text = GetNodeTekst(stuRegel);
                        node = nodes.Add(null, text);
                        node.Override.ShowColumns = DefaultableBoolean.False;
                        node.LeftImages.Add(m_ImageMapDicht);
                    }
                    else
                    {
                        node = nodes.Add(null, string.Empty);
                        GetNodeColumns(stuRegel, node);
                        node.LeftImages.Add(m_ImagePrijzenboek);
                    }

                    // Search, selection and lazy expansion all read the structure line back from
                    // Tag.
                    node.Tag = stuRegel;

                    if (moetExpanded)
                        node.Expanded = true;

                    if (stuRegel._Niveau < niveau)
                    {
                        TekenTree(node.Nodes, index, moetExpanded, niveau);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                _logger.LogExceptionWithMessage(ex);

                if (m_TreeHerstellen)
                    return;

                if (m_ultraTree.Nodes != null)
                    m_ultraTree.Nodes.Clear();
                m_TreeHerstellen = true;
                try
                {
                    VulTreeView(false);
                }
                finally
                {
                    m_TreeHerstellen = false;
                }
            }
        }

        /// <summary>
        /// Gives the node the shared root column set and fills one cell per price-book column,
        /// keyed by column name.
        /// </summary>
        private void GetNodeColumns(BStructuurRegel stuRegel, UltraTreeNode node)
        {
            node.Override.ColumnSet = m_RootColumnSet;
            foreach (var kolomInfo in m_PrijzenBoek.Kolommen)
                node.Cells[kolomInfo.Naam].Value = m_PrijzenBoek.KolomWaarde(kolomInfo.Naam, stuRegel);
        }

        /// <summary>
        /// Returns empty text for a line without content or for any non-element. Otherwise the code
        /// is padded to 22 characters, followed by a space and the description. A 4-character code
        /// gets 18 padding spaces, so the description starts at character 24.
        /// </summary>
        private string GetNodeTekst(BStructuurRegel stuRegel)
        {
            if (stuRegel._Regel == null)
                return string.Empty;
            if (stuRegel._Tpe != EOnderbouwing.Element)
                return string.Empty;
            var builder = new StringBuilder(512);
            var element = (BElement)stuRegel._Regel;
            var str1 = element._CclCde + _statics.Space(22 - element._CclCde.Length);
            builder.Append($"{str1} {element._Oms}");
            return builder.ToString();
        }

        /// <summary>
        /// Rebuilds from the root line (index 0) down to level 3, with painting suspended by
        /// BeginUpdate and EndUpdate.
        /// </summary>
        private void VulTreeView(bool expand)
        {
            m_ultraTree.BeginUpdate();
            TekenTree(m_ultraTree.Nodes, 0, expand, 3);
            m_ultraTree.EndUpdate();
        }

        /// <summary>
        /// Runs the structure search chosen by m_ZoekGegeven, passing the running hit counter by
        /// reference. cm_Zoek_Click raises that counter after a hit and resets it after a miss; a
        /// text change also resets it. zoekcode is used only by the code search.
        /// </summary>
        private bool ZoekInTree(string txt, bool zoekcode)
        {
            var gevonden = false;
            BStructuurRegel stuRegel = null;
            switch (m_ZoekGegeven)
            {
                case EZoekGegeven.Code:
                    stuRegel = m_RefBegroting._Stu.ZoekCode(txt, zoekcode, ref m_AantalGevonden);
                    break;
                case EZoekGegeven.Omschrijving:
                    stuRegel = m_RefBegroting._Stu.ZoekOmschrijving(txt, ref m_AantalGevonden);
                    break;
                case EZoekGegeven.GTINArtikelCode:
                    stuRegel = m_RefBegroting._Stu.ZoekGTINArtikelCode(txt, ref m_AantalGevonden);
                    break;
                case EZoekGegeven.Leveranciernaam:
                    stuRegel = m_RefBegroting._Stu.ZoekLeveranciernaam(txt, ref m_AantalGevonden);
                    break;
                case EZoekGegeven.LeverancierArtikelcode:
                    stuRegel = m_RefBegroting._Stu.ZoekLeverancierArtikelcode(txt, ref m_AantalGevonden);
                    break;
            }

            // A result with _Id 1 is treated as not found; ToonNode also treats parent id 1 as the
            // top of the chain.
            if (stuRegel != null && stuRegel._Id != 1)
            {
                ToonNode(stuRegel);
                gevonden = true;
            }

            return gevonden;
        }

        /// <summary>
        /// Pushes the found line and its ancestors, following _PrtId until the parent id is 1 or
        /// the parent cannot be found. It then pops from the topmost ancestor down, matching each
        /// against node Tags by _Id. Intermediate nodes are expanded, which makes AfterExpand build
        /// the next levels, and the last node is selected, activated and scrolled into view.
        /// </summary>
        private void ToonNode(BStructuurRegel stuRegel)
        {
            var stack = new Stack();
            stack.Push(stuRegel);

            var nodes = m_ultraTree.Nodes;
            while (stuRegel._PrtId != 1)
            {
                var stuIndex = m_RefBegroting._Stu.ZoekId(stuRegel._PrtId);
                if (stuIndex == -1)
                    break;
                stuRegel = m_RefBegroting._Stu[stuIndex];
                stack.Push(stuRegel);
            }

            while (stack.Count > 0)
            {
                var parentRegel = stack.Pop() as BStructuurRegel;
                for (var index = 0; index < nodes.Count; index++)
                {
                    var treeNode = nodes[index];
                    var tree = (BStructuurRegel)treeNode.Tag;
                    if (parentRegel._Id != tree._Id)
                        continue;
                    if (stack.Count > 0)
                    {
                        treeNode.Expanded = true;
                        nodes = treeNode.Nodes;
                        break;
                    }

                    treeNode.Selected = true;
                    m_ultraTree.ActiveNode = treeNode;
                    m_ultraTree.ActiveNode.BringIntoView();
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing while ToonPrijzen is initialising. Otherwise rebuilds NodeGegevens from the
        /// checked items' bits and syncs each Kolommen[i].Visible by position. If nothing is
        /// checked it forces bit 1 and rechecks the first item. Finally it applies the visibility
        /// to the tree and stores the flags. Checking Omschrijving and Prijs stores 2|4 = 6.
        /// </summary>
        private void ZetKolomStatus()
        {
            if (m_Initialiseren)
                return;

            //MapFlags berekenen uit de Combobox
            m_PrijzenBoek.NodeGegevens = 0;
            var i = 0;
            foreach (var item in m_ulcbeToonGegeven.Items)
            {
                var nodeGeg = BepaalFlagsvalue(item.DataValue.ToString());
                if (item.CheckState == CheckState.Checked)
                {
                    m_PrijzenBoek.NodeGegevens |= nodeGeg;
                }

                if (m_PrijzenBoek.Kolommen[i].Visible != (item.CheckState == CheckState.Checked))
                    m_PrijzenBoek.Kolommen[i].Visible = item.CheckState == CheckState.Checked;
                i++;
            }

            if (m_PrijzenBoek.NodeGegevens == 0)
            {
                m_PrijzenBoek.NodeGegevens = 1;
                m_ulcbeToonGegeven.Items[0].CheckState = CheckState.Checked;
            }

            ZetKolommenZichtbaar();

            _lanraVan.Dialog.Prices.ShowPriceDetails.SetValue(m_PrijzenBoek.NodeGegevens);
        }

        /// <summary>
        /// Copies Visible from each price-book column to the tree column at the same position. This
        /// relies on MaakNodeColumn having added the columns in Kolommen order.
        /// </summary>
        private void ZetKolommenZichtbaar()
        {
            var i = 0;
            foreach (BPrijzenBoekKolom kolom in m_PrijzenBoek.Kolommen)
            {
                m_RootColumnSet.Columns[i].Visible = kolom.Visible;
                i++;
            }
        }

        /// <summary>
        /// A null, empty or whitespace title keeps the current button text; only the visibility
        /// changes.
        /// </summary>
        public void ZetOverschrijfButton(bool visible, string titel = null)
        {
            if (!string.IsNullOrWhiteSpace(titel))
            {
                m_btnOverschrijven.Text = titel;
            }

            m_btnOverschrijven.Visible = visible;
        }
        #endregion
        #region
        /// <summary>
        /// Initialiseert de dialoog
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The IoC-free base loading runs first; at design time the method stops before the
            // tree settings.
            base.OnLoad(e);

            //Bij openen dialoog niets hier zetten.... 
            if (this.IsInDesignMode())
                return;

            m_ultraTree.ViewStyle = ViewStyle.Grid;
            // m_RootColumnSet is captured here and must exist before Init calls MaakNodeColumn.
            // Sorting is switched off so nodes keep structure order, while columns may still be
            // moved.
            m_RootColumnSet = m_ultraTree.ColumnSettings.RootColumnSet;
            m_RootColumnSet.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.AllowAll;
            m_RootColumnSet.AllowSorting = DefaultableBoolean.False;
        }

        /// <summary>
        /// Adds a column keyed by naam. The header alignment is always set; the cell alignment only
        /// when align is not Default.
        /// </summary>
        private UltraTreeNodeColumn MaakNodeColumn(string naam, string titel, HAlign align, float basisUnits)
        {
            var kolom = m_RootColumnSet.Columns.Add(naam);
            kolom.Text = titel;
            // Cell and label are 12 pixels high and share one width. For example, 2.5 basis units
            // give (int)(30 * 2.5) = 75 pixels.
            kolom.LayoutInfo.PreferredCellSize = new Size((int)(c_KolomBasisUnitInPixels * basisUnits), 12);
            kolom.LayoutInfo.PreferredLabelSize = new Size((int)(c_KolomBasisUnitInPixels * basisUnits), 12);
            kolom.HeaderAppearance.TextHAlign = align;
            if (align != HAlign.Default)
                kolom.CellAppearance.TextHAlign = align;
            return kolom;
        }

        /// <summary>
        /// Resetting the counter makes the next search start again from the first hit.
        /// </summary>
        public void cm_Zoektekst_Changed(object sender, EventArgs e)
        {
            m_AantalGevonden = 0;
        }

        /// <summary>
        /// Empty text is ignored. The text is uppercased and searched with zoekcode false. A hit
        /// raises m_AantalGevonden; a miss shows a message and resets the counter, so the next
        /// click starts over.
        /// </summary>
        public void cm_Zoek_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_txbZoek.Text))
                return;
            m_ultraTree.SelectedNodes.Clear();
            var txt = m_txbZoek.Text.ToUpper();
            var gevonden = ZoekInTree(txt, false);
            if (gevonden)
                m_AantalGevonden++;
            else
            {
                MessageBox.Show(string.Format(ProjectResources.TRA015012242, txt));
                m_AantalGevonden = 0;
            }

            m_ultraTree.Focus();
        }

        /// <summary>
        /// Also reached through Ctrl+Enter and through a double-click on a node.
        /// </summary>
        public void cm_Toevoegen_Click(object sender, EventArgs e)
        {
            CmOverschrijvenToevoegen(false);
        }

        private void cm_Overschrijven_Click(object sender, EventArgs e)
        {
            CmOverschrijvenToevoegen(true);
        }

        /// <summary>
        /// For each grandchild of the expanded node that has no children yet, builds its children
        /// one level deep (its level + 1). This keeps the tree filled two levels below what is
        /// visible. Only empty collections are built, because TekenTree clears the collection it
        /// fills.
        /// </summary>
        private void m_ultraTree_AfterExpand(object sender, NodeEventArgs e)
        {
            var nodes = e.TreeNode.Nodes;
            for (var i = 0; i < nodes.Count; i++)
            {
                for (var j = 0; j < nodes[i].Nodes.Count; j++)
                {
                    if (nodes[i].Nodes[j].Nodes.Count != 0)
                        continue;
                    var stuRegel = nodes[i].Nodes[j].Tag as BStructuurRegel;
                    if (stuRegel != null)
                    {
                        var childIndex = m_RefBegroting._Stu.ZoekId(stuRegel._Id);
                        var niveau = stuRegel._Niveau + 1;

                        TekenTree(nodes[i].Nodes[j].Nodes, childIndex, false, niveau);
                    }
                }
            }
        }


        /// <summary>
        /// Matches the single-line rule in CmOverschrijvenToevoegen: overwriting is enabled only
        /// when exactly one node is selected.
        /// </summary>
        private void m_ultraTree_AfterSelect(object sender, SelectEventArgs e)
        {
            m_btnOverschrijven.Enabled = m_ultraTree.SelectedNodes != null && m_ultraTree.SelectedNodes.Count == 1;
        }

        private void m_ultraTree_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+Enter does not add.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Enter)
            {
                CmOverschrijvenToevoegen(false);
            }
        }

        /// <summary>
        /// When the control becomes visible, the remembered search is repeated from a zero counter
        /// with zoekcode true. The selection is kept only if that search finds something; otherwise
        /// it is cleared. Hiding the control does nothing.
        /// </summary>
        private void BPrijzenDlg_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                if (m_ultraTree != null)
                {
                    var deselect = true;
                    if (!string.IsNullOrEmpty(m_ZoekTekst))
                    {
                        m_AantalGevonden = 0;
                        m_txbZoek.Text = m_ZoekTekst;
                        if (ZoekInTree(m_ZoekTekst.ToUpper(), true))
                            deselect = false;
                    }

                    if (deselect)
                        m_ultraTree.SelectedNodes.Clear();

                    m_ultraTree.Select();
                }
            }
        }

        private void m_ultraTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click adds lines only when the pointer is over a node; clicks on empty tree
            // space are ignored.
            if (sender is UltraTree tree)
                if (tree.GetNodeFromPoint(e.X, e.Y) != null)
                    CmOverschrijvenToevoegen(false);
        }

        /// <summary>
        /// Re-derives the search kind from the newly chosen search column.
        /// </summary>
        private void m_ulcbeZoekGegeven_ValueChanged(object sender, EventArgs e)
        {
            BepaalZoekGegeven();
        }

        private void m_cbxKopregel_CheckedChanged(object sender, EventArgs e)
        {
            // _InclParentElt reads the checkbox directly, so this stores its new state. Init reads
            // the value back, defaulting to true.
            _lanraVan.Dialog.Prices.HeaderLine.SetValue(_InclParentElt);
        }

        private void m_cbxSubelementen_CheckedChanged(object sender, EventArgs e)
        {
            _lanraVan.Dialog.Prices.SubElements.SetValue(m_cbxSubelementen.Checked);
        }

        private void m_ulcbeToonGegeven_ValueChanged(object sender, EventArgs e)
        {
            ZetKolomStatus();
        }
        /// <summary>
        /// Stores the selected index; Init applies it again only when it is in range.
        /// </summary>
        private void m_uosActieveNorm_ValueChanged(object sender, EventArgs e)
        {
            _lanraVan.Dialog.Prices.UurnormType.SetValue(m_uosActieveNorm.ValueList.SelectedIndex);
        }

        /// <summary>
        /// Read live from the checkboxes each time by AddOndbwRegels and the copy logic, so
        /// toggling takes effect on the next add or overwrite.
        /// </summary>
        private bool _InclParentElt => m_cbxKopregel.Checked;

        private bool _InclChildElt => m_cbxSubelementen.Checked;
        #endregion
    }
}
