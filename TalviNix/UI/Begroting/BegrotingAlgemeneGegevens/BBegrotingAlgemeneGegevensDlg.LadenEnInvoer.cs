/*
 * Loads the budget's general-data dialog and writes the user's edits back to the budget. OnLoad
 * creates the category user controls, gives input controls their field keys as Tag strings, shows
 * the stored data, hides categories that the license or database does not allow, and sets
 * m_LoadDone at the end. The event handlers then turn control values into budget changes:
 * text-like editors save through BewaarAlgVeld keyed by their Tag, and option checkboxes call the
 * matching Wijzig method on m_Begroting. Each returned BOpdracht gets SetView(m_ViewNr), and
 * changed options are OR-ed into m_BgrOptieGewijzigd, which is passed to m_BgrOptieGewijzigdDlgte.
 * In read-only mode (_AlleenLezen) event wiring and data bindings are skipped and controls are
 * disabled.
 */
#define LogMessages

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using static TalviNix.UI.Brink.BGridChild;
using TalviNix.UI.Extensions;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanraVan.Interfaces;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public partial class BBegrotingAlgemeneGegevensDlg : BDialog
    {
        /// <summary>
        /// The order matters: user controls must exist before their properties are linked and
        /// events are attached, data must be shown before categories are removed, and m_LoadDone is
        /// set in the finally block whether or not showing the data succeeded.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Niet tonen in de designer
            if (this.IsInDesignMode())
            {
                // In the designer nothing below runs, so m_LoadDone stays false.
                return;
            }

            // Geen hertekenacties
            SuspendLayout();
            // Both the panel and its client area are suspended so that placing all eight category
            // user controls does not trigger a layout pass for each one; they are resumed after
            // the last control is added.
            m_ultraPanelCategorieInstellingen.ClientArea.SuspendLayout();
            m_ultraPanelCategorieInstellingen.SuspendLayout();

            // UserControls op overeenkomstige containers tonen
            m_ucBegroting = new BTucAlgGegBegroting();
            // Each new user control is handed to UserControlInstellen together with its category,
            // one per ECategorie value used below: Begroting, Totalen, Rekenmethodiek, RAW,
            // Nieuwbouw, Onderhoud, Bim and Projectgegevens.
            UserControlInstellen(m_ucBegroting, ECategorie.Begroting);
            m_ucTotalen = new BTucAlgGegTotalen();
            UserControlInstellen(m_ucTotalen, ECategorie.Totalen);
            m_ucRekenmethodiek = new BTucAlgGegRekenmethodiek();
            UserControlInstellen(m_ucRekenmethodiek, ECategorie.Rekenmethodiek);
            m_ucRaw = new BTucAlgGegRaw();
            UserControlInstellen(m_ucRaw, ECategorie.RAW);
            m_ucNieuwbouw = new BTucAlgGegNieuwbouw();
            UserControlInstellen(m_ucNieuwbouw, ECategorie.Nieuwbouw);
            m_ucTotalen.Tag = ECategorie.Totalen;
            m_ucOnderhoud = new BTucAlgGegOnderhoud();
            UserControlInstellen(m_ucOnderhoud, ECategorie.Onderhoud);
            m_ucBim = new BTucAlgGegBim();
            UserControlInstellen(m_ucBim, ECategorie.Bim);
            m_ucProjectgegevens = new BTucAlgGegProjectgegevens();
            UserControlInstellen(m_ucProjectgegevens, ECategorie.Projectgegevens);

            // Hertekenacties weer toestaan
            m_ultraPanelCategorieInstellingen.ClientArea.ResumeLayout(false);
            // One explicit layout pass applies the positions of all added controls at once.
            m_ultraPanelCategorieInstellingen.ClientArea.PerformLayout();
            m_ultraPanelCategorieInstellingen.ResumeLayout(false);

            // Runs only after all eight user controls have been created and placed.
            UserControlPropertiesKoppelen();

            // When read-only, no change handlers are attached here and no data bindings are made
            // further down, so edits in the controls cannot reach the budget through this dialog.
            if (!_AlleenLezen)
            {
                UserControlEventsToevoegen();
            }

            // Gathers the six maintenance cost-file controls into one list so they can be treated
            // as a group.
            m_OnderhoudKostenbestandControls.AddRange(new Control[] {
                m_btnOKiesKostenbestand,
                m_txbOKostenbestand,
                m_btnOOntkoppelKostenbestand,
                m_txbOPeildatum,
                m_txbOWijzigdatum,
                m_cbxOKbGebruiktLaatsteVersie
            });

            // Tags invullen
            m_txbRawGedaanTe.Tag = "RAWGEDAANTE";
            // These Tag strings are the field keys of the general data: tb_Enter passes the Tag to
            // ActiefGgvInstellen, and tb_Leave passes it with the formatted value to
            // BewaarAlgVeld, so a control without a string Tag is shown but never saved.
            m_dtpRawDatum.Tag = "RAWGEDAANDATUM";
            m_txbRaw1eInschrijver.Tag = "RAWINSCHRIJVER1";
            m_txbRaw2eInschrijver.Tag = "RAWINSCHRIJVER2";
            m_txbRaw3eInschrijver.Tag = "RAWINSCHRIJVER3";
            m_txbRaw4eInschrijver.Tag = "RAWINSCHRIJVER4";

            m_TxtBesteksnummer.Tag = "BESTEKSNUMMER";
            m_TxtRegDatum.Tag = "REGISTRATIEDATUM";
            m_TxtRegNummer.Tag = "REGISTRATIENUMMER";
            m_TxtContractDatum.Tag = "CONTRACTDATUM";
            m_TxtContractDatumGew.Tag = "CONTRACTDATUMGEW";

            m_TxtBesteksomschrijving.Tag = "BESTEKOMSCHRIJVING";
            m_TxtOvkNummer.Tag = "OVKNUMMER";
            m_TxtCodeLicentieHouder.Tag = "CODELICENTIEHOUDER";

            m_TxtContractvorm.Tag = "CONTRACTVORM";

            m_TxtJaarversie.Tag = "JAARVERSIE";
            m_TxtReleaseversie.Tag = "RELEASEVERSIE";

            // Combo voor perioden vullen
            List<ValueListItem> vmItems = new List<ValueListItem>();
            // Fills the period combo with the integers 1 through 50, which is 50 items, and then
            // selects the first one, period 1.
            for (int i = 1; i <= 50; i++)
            {
                vmItems.Add(new ValueListItem(i));
            }
            m_cbxOPeriode.Items.AddRange(vmItems.ToArray());
            m_cbxOPeriode.SelectedIndex = 0;

            ZetMJOBJaren();

            // Activates the category at index 0 before any data is shown.
            ActiveerCategorie(0, true);

            if (!_AlleenLezen)
            {
                MaakDataBindings();
            }

            // The general data (m_Bgv) and the user-defined data (m_Ggv) are taken from the budget
            // only after the bindings exist; ToonGegevens then puts their values into the
            // controls.
            m_Bgv = m_Begroting._Bgv;
            m_Ggv = m_Begroting._Ggv;

            try
            {
                ToonGegevens(m_Bgv);
                ToonGegevens(m_Ggv, string.Empty);
                // Runs after the values are shown, so that read-only controls still display the
                // stored data.
                AlleenLezen();

                Verversen(ETeVerversen.Alles);

                // Categories are removed after their user controls were created and filled:
                // Nieuwbouw without the BrinkKb module, Onderhoud without the maintenance module,
                // and Projectgegevens when the database is not SQL Server.
                if (!_licenseProvider.HeeftModuleBrinkKb())
                {
                    VerwijderCategorie((int)ECategorie.Nieuwbouw);
                }

                if (!_licenseProvider.HeeftModuleOnderhoud())
                {
                    VerwijderCategorie((int)ECategorie.Onderhoud);
                }

                if (!ConfiguratieHelper.IsSqlServerDatabase)
                {
                    VerwijderCategorie((int)ECategorie.Projectgegevens);
                }

                // Actieve categorie initialiseren
                tc_Algemeen_Enter(this, e);
                // Calling tc_Algemeen_Enter directly syncs the type radio buttons and book names,
                // and first clears m_WaarschuwingBgrTpe so those programmatic radio changes show
                // no warning; ResumeLayout matches the SuspendLayout at the start of OnLoad.
                this.ResumeLayout();

                // When the dialog must open on the fixed end total, the Begroting user control is
                // selected first so its child editor can take focus; Focus() is the fallback when
                // Select() did not give it focus.
                if (m_VastEindtotaalFocus)
                {
                    m_ucBegroting.Select();
                    UceVastTotaal.Select();

                    if (!UceVastTotaal.Focused)
                    {
                        UceVastTotaal.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and shown with the message text appended to a resource
                // prefix; the dialog stays open with whatever was loaded so far.
                _logger.LogExceptionWithMessage(ex);

                MessageBox.Show(ProjectResources.TRA0150110 + ex.Message, ProjectResources.TRA0150111);
            }
            finally
            {
                // Set even after an exception, so code that checks m_LoadDone treats the dialog as
                // loaded.
                m_LoadDone = true;
            }
        }

        /// <summary>
        /// Acts only when _AlleenLezen is set: it disables the controls inside each user control in
        /// m_UserControls and hides the category and user-data add, delete, rename and change
        /// buttons. Those buttons are null-checked, so a missing button is simply skipped.
        /// </summary>
        private void AlleenLezen()
        {
            if (_AlleenLezen)
            {
                foreach (UserControl userControl in m_UserControls)
                {
                    AlleenLezen(userControl);
                }

                // Toevoeg- en verwijder knoppen op categoriepagina
                if (m_btnCatToevoegen != null)
                    m_btnCatToevoegen.Visible = false;
                if (m_btnCatVerwijderen != null)
                    m_btnCatVerwijderen.Visible = false;
                if (m_btnCatHernoemen != null)
                    m_btnCatHernoemen.Visible = false;

                // Toevoeg, Verwijder en Wijzig knoppen op Eigen gegevens pagina
                if (m_btnGgvToevoegen != null)
                    m_btnGgvToevoegen.Visible = false;
                if (m_btnGgvVerwijderen != null)
                    m_btnGgvVerwijderen.Visible = false;
                if (m_btnGgvWijzigen != null)
                    m_btnGgvWijzigen.Visible = false;
            }
        }

        /// <summary>
        /// Walks only the direct children of uc; because WinForms disables a container's children
        /// along with it, this is enough to lock nested controls. With enabled true, every direct
        /// child is enabled, including labels.
        /// </summary>
        private void AlleenLezen(UserControl uc, bool enabled = false)
        {
            foreach (Control c in uc.Controls)
            {
                AlleenLezenCtrl(c, enabled);
            }
        }
        /// <summary>
        /// When disabling, labels, UltraLabels and BucGrafiek charts stay enabled so they keep
        /// their normal look and stay readable.
        /// </summary>
        private void AlleenLezenCtrl(Control c, bool enabled)
        {
            if (enabled)
            {
                c.Enabled = true;
            }
            else if (!(c is Label) && !(c is UltraLabel) && !(c is BucGrafiek))
            {
                c.Enabled = false;
            }
        }

        /// <summary>
        /// On re-entry the cost-file identifiers stored in the budget are compared case-sensitively
        /// with the cached properties, and the properties are rebuilt only when they differ.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            Form mdiChildForm = FindForm();

            if (string.Compare(m_Begroting._KostenbestandEigenschappenNieuwbouw, m_KostenbestandEigenschappenNieuwbouw._Identificatie) != 0)
            {
                BBrinkKostenbestandEigenschappen ketb = new BBrinkKostenbestandEigenschappen(m_Begroting._KostenbestandEigenschappenNieuwbouw);
                VerversKostenbestandEigenschappen(ketb, true);
            }

            //Onderhoud
            if (string.Compare(m_Begroting._KostenbestandEigenschappenOnderhoud, m_KostenbestandEigenschappenOnderhoud._Identificatie) != 0)
            {
                // The new maintenance properties carry over _MJOBOpleverJaar from the old cached
                // object, so the old object must be read before the field is replaced on the next
                // line.
                var ketb = new BBrinkKostenbestandEigenschappen(
                                    m_Begroting._KostenbestandEigenschappenOnderhoud,
                                    m_Begroting._KostenbestandOnderhoudParameters,
                                    m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar);

                m_KostenbestandEigenschappenOnderhoud = ketb; // Kostenbestandeigenschappen opnieuw instellen

                VerversKostenbestandEigenschappen(ketb, false);
            }
        }

        /// <summary>
        /// Handles the ScaleControl event.
        /// </summary>
        /// <param name="factor">The factor.</param>
        /// <param name="specified">The specified.</param>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // The scale factor is recorded before the base class rescales the child controls.
            ScaleFactor = factor;

            base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Only column 2 reacts. Its integer is flipped with 1 - value, for example 1 becomes 0 and
        /// 0 becomes 1, and the changed rows are redrawn only when the write reports a change. The
        /// level marks are updated and the option delegate is invoked in every column-2 case, and
        /// the method always returns true.
        /// </summary>
        private bool OnGridButtonClicked(int kolomNr, int rijNr)
        {
            if (kolomNr == 2)
            {
                int intVal = m_NiveauLijst.VeldInteger(2, rijNr, out bool status);
                if (m_NiveauLijst.VeldInteger(2, rijNr, 1 - intVal)) // alleen tekenen als het iets getoggled werd
                {
                    m_NiveauGrid.TekenGewijzigdeRijen();
                }
                WijzigNiveautekens();
                if (m_BgrOptieGewijzigdDlgte != null)
                {
                    m_BgrOptieGewijzigdDlgte(m_BgrOptieGewijzigd);
                }
            }
            return true;
        }

        private void tb_Enter(object sender, EventArgs e)
        {
            // A control whose Tag is not a string passes null to ActiefGgvInstellen.
            Control tb = sender as Control;
            if (tb != null)
            {
                ActiefGgvInstellen(tb.Tag as string);
            }
        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter saves through the same path as leaving the control; for a TextBox the
            // Modified flag keeps the later real Leave from saving the same text again.
            if (e.KeyCode == Keys.Enter)
            {
                tb_Leave(sender, e);
            }
        }

        private void tb_Leave(object sender, EventArgs e)
        {
            // Nothing is saved without a child window, without a budget, or in read-only mode. The
            // sender is matched in this order: currency editor, numeric editor, date editor, then
            // plain TextBox, and only the first matching type is handled.
            if (m_TradRefChild != null && m_Begroting != null && !_AlleenLezen)
            {
                UltraCurrencyEditor tb = sender as UltraCurrencyEditor;
                if (tb != null)
                {
                    BOpdracht rOpdr = null;

                    // Of the currency editors, only the one tagged "vasttotaal" is handled, and
                    // only when its value differs from the budget's fixed total.
                    if ((tb.Tag as string) == "vasttotaal")
                    {
                        if (m_Begroting._VstTot.Waarde != (double)tb.Value)
                        {
                            decimal nieuw = tb.Value;
                            if (!nieuw.Equals(Double.NaN))
                            {
                                UceVastTotaal.Value = nieuw;
                                // The new amount keeps the currency of the existing fixed total;
                                // the returned command gets its view set after this block.
                                rOpdr = m_Begroting.WijzigBgrVtt(new BBedrag(m_Begroting._VstTot.Valuta, (double)nieuw));
                            }
                            else
                            {
                                MessageBox.Show(ProjectResources.TRA0150112);
                            }
                        }
                    }

                    if (rOpdr != null)
                    {
                        rOpdr.SetView(m_ViewNr);
                    }
                }
                else
                {
                    UltraNumericEditor numEd = sender as UltraNumericEditor;
                    if (numEd != null)
                    {
                        // A cloned culture is used so the user's current culture is left
                        // unchanged. It uses '.' as the decimal separator and no group separator,
                        // and a DBNull value counts as 0.0 before being passed to Dbl2GetalStr.
                        NumberFormatInfo backupFormat = (NumberFormatInfo)NumberFormatInfo.CurrentInfo.Clone();
                        backupFormat.NumberDecimalSeparator = @"."; // Ook de card moet . hebben
                        backupFormat.NumberGroupSeparator = string.Empty;

                        double dblValue = (numEd.Value == DBNull.Value) ? 0.0d : (double)numEd.Value;
                        string strVal = _statics.Dbl2GetalStr(dblValue, backupFormat);

                        if (numEd.Tag != null)
                        {
                            BewaarAlgVeld((string)numEd.Tag, strVal);
                        }
                    }
                    else
                    {
                        UltraDateTimeEditor dtEd = sender as UltraDateTimeEditor;
                        if (dtEd != null)
                        {
                            if (dtEd.Tag != null)
                            {
                                // A date is stored as eight digits, four for the year then two
                                // each for the month and day; an empty value is stored as an empty
                                // string.
                                string datum = (dtEd.Value != null) ? dtEd.DateTime.ToString("yyyyMMdd") : string.Empty;

                                BewaarAlgVeld((string)dtEd.Tag, datum);
                            }
                        }
                        else
                        {
                            TextBox tbox = sender as TextBox;
                            if (tbox != null)
                            {
                                // Saves only text the user changed, then clears Modified so a
                                // repeated Enter or Leave does not save it again.
                                if (tbox.Modified)
                                {
                                    if (tbox.Tag != null)
                                    {
                                        BewaarAlgVeld((string)tbox.Tag, tbox.Text);
                                    }
                                    tbox.Modified = false;
                                }

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The checkbox Tag picks the budget option. A non-null command from a Wijzig method means
        /// the change was applied, and only then is its flag added, except in the default branch.
        /// Tags that are not a built-in option are looked up as user-defined data and stored as "J"
        /// or "N".
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                BOpdracht rOpdr = null;
                string s_Nme = cb.Tag as string;
                switch (s_Nme)
                {
                    case "ELEMENTEN_OP_0":
                        rOpdr = m_Begroting.WijzigElementenOp0(cb.Checked);
                        if (rOpdr != null)
                        {
                            m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.RekenMethodiek;
                            m_TradRefChild.ToonTitel();
                        }
                        break;

                    case "BBD_BGRPOSTTOEPASSEN":
                        rOpdr = m_Begroting.WijzigBbdBgrPostToepassen(cb.Checked);
                        if (rOpdr != null)
                        {
                            m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.StrBgrPstToepassen;
                            m_TradRefChild.ToonTitel();
                        }
                        break;

                    case "UMC":
                        // Acts only when the box differs from the budget, so setting cb.Checked
                        // back to m_Begroting._Umc below re-enters this handler without effect.
                        if (m_Begroting._Umc != cb.Checked)
                        {
                            MessageBoxButtons button = MessageBoxButtons.YesNo;
                            string msg = ProjectResources.TRB0001;

                            if (MessageBox.Show(this, msg, _lanraVan.GeefApplicatieNaam(), button, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                IList<string> lijst;
                                using (new BZandloper())
                                {
                                    // The hourglass is shown only while the UMC change runs; the
                                    // out list is used below when no command comes back.
                                    rOpdr = m_Begroting.WijzigBgrUmc(cb.Checked, out lijst);
                                }
                                if (rOpdr == null)
                                {
                                    // When switching UMC on yields no command, the logbook is
                                    // pointed at this budget, a warning is shown, and every row
                                    // from 1 to _Aantal - 1 is read. Each row whose trimmed TEC
                                    // code appears in the returned list gets one logbook message
                                    // per match.
                                    if (cb.Checked)
                                    {
                                        // zet logboek bij weer UMC E
                                        _logboek.Document = m_TradRefChild._BegrotingUi._BegrotingDb.GeefLocatie();
                                        _logboek.ContextView = EViewKey.Logboek;

                                        MessageBox.Show(this, ProjectResources.TRA0150122103, ProjectResources.TRA0150122104, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        for (int r = 1; r < m_Begroting._Stu._Aantal; r++)
                                        {
                                            m_Begroting._Stu.LeesBegrotingsRegel(r);
                                            IBegrotingsRegel reg = m_Begroting._Stu[r]._Regel;
                                            string tec = reg.GeefString(BBegrotingsRegel.EGegeven.TEC, true).Trim();
                                            foreach (string tecUmc in lijst)
                                            {
                                                if (tecUmc == tec)
                                                {
                                                    m_Begroting._Gezant.LogboekMelding(reg, ProjectResources.TRA0150122105 + tec + BStatics.c_Spatie + ProjectResources.TRA0150122106);
                                                }
                                            }
                                        }
                                    }
                                    // Puts the checkbox back to the budget's actual UMC state,
                                    // which is unchanged when no command was returned.
                                    cb.Checked = m_Begroting._Umc;
                                }
                                else
                                {
                                    m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrUmc;
                                    m_TradRefChild.ToonTitel();
                                }
                            }
                            else
                            {
                                cb.Checked = m_Begroting._Umc;
                            }
                        }
                        break;

                    case "VASTPRIJSTOEPASSEN":
                        if (m_Begroting._VastPrijsToepassen != cb.Checked)
                        {
                            bool ok;
                            // Bij uit zetten vragen om zekerheid:
                            if (!cb.Checked && m_Begroting.ControleerOpVastPrijsIndicatie())
                            {
                                MessageBoxButtons button = MessageBoxButtons.YesNo;
                                string msg = ProjectResources.TRA0150122107;
                                ok = MessageBox.Show(this, msg, _lanraVan.GeefApplicatieNaam(), button, MessageBoxIcon.Question) == DialogResult.Yes;
                            }
                            else
                            {
                                ok = true;
                            }
                            if (ok)
                            {
                                rOpdr = m_Begroting.WijzigVastPrijsToepassen(cb.Checked);
                                if (rOpdr != null)
                                {
                                    m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrVastPrijsToepassen;
                                }
                            }
                            else
                            {
                                // After a refusal the box is reset; the equality check above makes
                                // that re-entry a no-op.
                                cb.Checked = m_Begroting._VastPrijsToepassen;
                            }
                        }
                        break;

                    case "BTWTOEPASSEN":
                        // Unlike the other options, this one has no equality check, so every
                        // toggle calls WijzigBtwToepassen, and a successful change also marks the
                        // budget sheet as changed.
                        rOpdr = m_Begroting.WijzigBtwToepassen(cb.Checked);
                        if (rOpdr != null)
                        {
                            m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrBtwToepassen;
                            m_Begroting._Bbd.BgrBladGewijzigd();
                        }
                        break;

                    case "VASTE_HVH_TOEPASSEN":
                        if (m_Begroting._VasteHoeveelheidIndicatieToepassen != cb.Checked)
                        {
                            rOpdr = m_Begroting.WijzigVasteHoeveelheidIndicatie(cb.Checked);
                            if (rOpdr != null)
                            {
                                m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrVasteHoeveelheidIndicatie;
                            }
                        }
                        break;

                    case "KLTKRT_TOEPASSEN":
                        if (m_Begroting._KlantkortingToepassen != cb.Checked)
                        {
                            rOpdr = m_Begroting.WijzigKlantkortingToepassen(cb.Checked);
                            if (rOpdr != null)
                            {
                                m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrKlantkortingToepassen;
                            }
                        }
                        break;

                    default:
                        BGebruikersGegeven ggv = m_Ggv.GeefGebruikersGegeven(cb.Tag as string);
                        if (ggv != null)
                        {
                            string nwstate = cb.Checked ? "J" : "N";
                            rOpdr = m_Begroting.WijzigGebruikersGegeven(cb.Tag as string, nwstate);

                            // In the default branch the flag is chosen by the data's _Nme,
                            // matching the built-in tags, and it is set even when the change
                            // returned no command.
                            switch (((BBegrotingsGegeven)ggv)._Nme)
                            {
                                case "UMC": m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrUmc; break;
                                case "BBD_BGRPOSTTOEPASSEN": m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.StrBgrPstToepassen; break;
                                case "VASTPRIJSTOEPASSEN": m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrVastPrijsToepassen; break;
                                case "BTWTOEPASSEN": m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrBtwToepassen; break;
                                case "VASTE_HVH_TOEPASSEN": m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrVasteHoeveelheidIndicatie; break;
                                case "KLTKRT_TOEPASSEN": m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrKlantkortingToepassen; break;
                            }
                        }
                        break;
                }

                // The delegate receives the accumulated flags on every checkbox change, even when
                // this change set no new flag.
                rOpdr?.SetView(m_ViewNr);

                m_BgrOptieGewijzigdDlgte?.Invoke(m_BgrOptieGewijzigd);
            }
        }

        private void m_rbAlgType_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null)
            {
                // The type warning is shown once, when a radio becomes checked while the flag is
                // set (by tp_Begroting_VisibleChanged) and no refresh is running; the flag is then
                // cleared so it does not repeat.
                if (rb.Checked && m_WaarschuwingBgrTpe && !m_Verversen)
                {
                    MessageBox.Show(ProjectResources.TRA0150122108, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_WaarschuwingBgrTpe = false;
                }

                if ((string)rb.Tag == "tpe")
                {
                    EBgrTpe bgrTpe = EBgrTpe.Traditioneel;
                    if (sender == m_rbBgrTypeTrad)
                        bgrTpe = EBgrTpe.Traditioneel;
                    else if (sender == m_rbBgrTypeElement)
                        bgrTpe = EBgrTpe.Element;
                    else if (sender == m_rbBgrTypeRaw)
                        bgrTpe = EBgrTpe.Raw;

                    // The budget type is changed only when it really differs and not during a
                    // refresh; the child is then told about the new type and its grid is
                    // refreshed.
                    if (m_Begroting._Tpe != bgrTpe && !m_Verversen)
                    {
                        BOpdracht rOpdr = m_Begroting.WijzigBgrTpe(bgrTpe);
                        rOpdr?.SetView(m_ViewNr);

                        m_TradRefChild.BegrotingstypeGewijzigd();
                        m_TradRefChild.Verversen(ETeVerversen.Grid);
                    }

                    // RAW fields are enabled only while the budget type is Raw and disabled
                    // otherwise.
                    AlleenLezen(m_ucRaw, m_Begroting._Tpe == EBgrTpe.Raw);
                }
            }
        }

        private void m_cbAlgValuta_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                if ((string)cb.Tag == "vlt")
                {
                    // The currency is looked up by the SelectedIndex of m_cbBgrValuta in the
                    // budget's currency list; an entry that is not a BDocValuta is ignored.
                    BDocValuta vlt = m_Begroting.BegrotingsValuta[m_cbBgrValuta.SelectedIndex] as BDocValuta;
                    if (vlt != null)
                    {
                        int vltId = vlt._VltId;
                        BOpdracht rOpdr = m_Begroting.WijzigValuta(vltId, false);
                        if (rOpdr != null)
                            rOpdr.SetView(m_ViewNr);

                        // The currency flag is set even when WijzigValuta returned no command.
                        // After that the grid, the fixed-total editor's symbol and value, the
                        // status bar and the computed amounts are all brought up to date with the
                        // new sign.
                        m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.BgrValuta;

                        BGridsInChild tmpChild = m_TradRefChild._UcInChild as BGridsInChild;
                        tmpChild?.ValutaTekenGewijzigd(vlt._Teken);

                        SetCurrencySymbol(UceVastTotaal, vlt._Teken);
                        UceVastTotaal.Value = (decimal)m_Begroting._VstTot.Waarde; // hier is _Vsttot waarschijnlijk niet gewijzigd. (Wisselen Valuta
                        m_TradRefChild.BasisValutaGewijzigd();
                        m_TradRefChild.StatusBarToonValuta();
                        VerversBerekendeBedragen();
                    }
                }
            }
        }

        /// <summary>
        /// This and the next three handlers, for checkbox, radio, numeric and combo changes, all go
        /// to WijzigingAfgerondRekenen.
        /// </summary>
        private void OnChkARChanged(object sender, EventArgs e)
        {
            WijzigingAfgerondRekenen();
        }

        private void OnRbARChanged(object sender, EventArgs e)
        {
            WijzigingAfgerondRekenen();
        }

        private void OnNudARChanged(object sender, EventArgs e)
        {
            WijzigingAfgerondRekenen();
        }

        private void OnCbARChanged(object sender, EventArgs e)
        {
            WijzigingAfgerondRekenen();
        }

        private void m_cbxVastprijs_CheckedChanged(object sender, EventArgs e)
        {
            // Fixed prices and VAT exclude each other: checking fixed prices disables the VAT
            // checkbox.
            m_chkBtwToepassen.Enabled = !m_cbxVastprijs.Checked;
        }

        private void m_chkBtwToepassen_CheckedChanged(object sender, EventArgs e)
        {
            // Checking VAT disables the fixed-price checkbox and enables the high and low VAT rate
            // editors; unchecking reverses both.
            m_cbxVastprijs.Enabled = !m_chkBtwToepassen.Checked;
            m_nudBtwHoog.Enabled = m_chkBtwToepassen.Checked;
            m_nudBtwLaag.Enabled = m_chkBtwToepassen.Checked;
        }

        private void m_cbxVastehoeveelheid_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void OnBtnRekenenClicked(object sender, EventArgs e)
        {
            // Reads the rounding settings from the controls and applies them. Only on success are
            // they cached in m_AfgerondRekenen, both rounding buttons disabled, the view set and
            // the rekenmethodiek flag reported.
            BAfgerondRekenen ar = ARInstellingenUitlezen();

            BOpdracht rOpdr = m_Begroting.WijzigAfgerondRekenen(ar);
            if (rOpdr != null)
            {
                m_AfgerondRekenen = ar;
                m_btnRekenenAfronden.Enabled = m_btnRekenenVolgorde.Enabled = false;

                rOpdr.SetView(m_ViewNr);

                m_BgrOptieGewijzigd |= EBgrOptieGewijzigd.RekenMethodiek;

                m_BgrOptieGewijzigdDlgte?.Invoke(m_BgrOptieGewijzigd);
            }
        }

        private void tc_Algemeen_Enter(object sender, EventArgs e)
        {
            // Clearing the warning flag first lets the radios below be set from the budget without
            // showing the type warning; because they match the current type, the radio handler
            // makes no change.
            m_WaarschuwingBgrTpe = false;

            m_rbBgrTypeTrad.Checked = (m_Begroting._Tpe == EBgrTpe.Traditioneel);
            m_rbBgrTypeElement.Checked = (m_Begroting._Tpe == EBgrTpe.Element);
            m_rbBgrTypeRaw.Checked = (m_Begroting._Tpe == EBgrTpe.Raw);

            // The book names are compared ignoring case and are replaced only when they really
            // differ, so a name that differs only in case keeps its current text.
            if (string.Compare(m_txbElementenBoek.Text, m_Begroting._ElementenBoekNaam, true) != 0)
            {
                m_txbElementenBoek.Text = m_Begroting._ElementenBoekNaam;
            }

            if (string.Compare(m_txbPrijzenBoek.Text, m_Begroting._PrijzenBoekNaam, true) != 0)
            {
                m_txbPrijzenBoek.Text = m_Begroting._PrijzenBoekNaam;
            }

            if (string.Compare(m_txbLevPrijzenBoek.Text, m_Begroting._LevPrijzenBoekNaam, true) != 0)
            {
                m_txbLevPrijzenBoek.Text = m_Begroting._LevPrijzenBoekNaam;
            }
        }

        private void tp_Begroting_VisibleChanged(object sender, EventArgs e)
        {
            m_WaarschuwingBgrTpe = true;
        }

        private void m_cbElementenOp0_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling this checkbox also unchecks it, so a disabled box never stays checked.
            if (!m_cbElementenOp0.Enabled)
            {
                m_cbElementenOp0.CheckState = CheckState.Unchecked;
            }
        }

        #region Eventhandlers referentieboeken

        /// <summary>
        /// Lets the user open a reference budget and returns its location, or null when none was
        /// chosen or it is outdated (_Verouderd). AfsluitenReferentie is called with the result in
        /// every case, including null.
        /// </summary>
        private string ReferentiebegrotingKiezen()
        {
            string locatie = null;
            IBegrotingDb referentieBegroting;

            referentieBegroting = _openBestandService.OpenReferentieBegroting(false, true);
            if (referentieBegroting != null && !referentieBegroting._Verouderd)
            {
                locatie = referentieBegroting.GeefLocatie();
            }

            m_TradRefChild.AfsluitenReferentie(referentieBegroting, false);

            return locatie;
        }

        private void m_btnElementenBoek_Click(object sender, EventArgs e)
        {
            string locatie = ReferentiebegrotingKiezen();
            // A null or empty location, meaning nothing usable was chosen, leaves the field and
            // the budget unchanged.
            if (!string.IsNullOrEmpty(locatie))
            {
                m_txbElementenBoek.Text = locatie;
                BewaarAlgVeld(c_elt, locatie); // In begroting opslaan
            }
        }

        private void m_btnPrijzenBoek_Click(object sender, EventArgs e)
        {
            string locatie = ReferentiebegrotingKiezen();
            if (!string.IsNullOrEmpty(locatie))
            {
                // The cached price book is reset before the new location is shown and stored under
                // c_prz.
                m_TradRefChild._BegrotingUi.ResetPrijzenboek();
                m_txbPrijzenBoek.Text = locatie;
                BewaarAlgVeld(c_prz, locatie); // In begroting opslaan
            }
        }

        private void m_btnLevPrijzenBoek_Click(object sender, EventArgs e)
        {
            string locatie = ReferentiebegrotingKiezen();
            if (!string.IsNullOrEmpty(locatie))
            {
                // The cached supplier price book is reset before the new location is shown and
                // stored under c_lev.
                m_TradRefChild._BegrotingUi.ResetLevPrijzenboek();
                m_txbLevPrijzenBoek.Text = locatie;
                BewaarAlgVeld(c_lev, locatie); // In begroting opslaan
            }
        }

        #endregion
    }
}
