/*
 * Provides a WinForms control for maintaining authorization roles: a sorted role list, plus tabs
 * for the functions, users and reports of the selected role. Roles, function groups and users are
 * read from the IAutorisatieClient into m_Rollen, m_FunctieGroepen and m_Gebruikers, and selecting
 * a role loads it into m_Rol and rebuilds the tabs from it. Every edit changes m_Rol in memory and
 * calls RolGewijzigd(true), which locks the role list and enables Save and Cancel. Save pushes the
 * checked functions into the role and writes it through the client after the application's
 * function and object authorization flags are recomputed and, if needed, confirmed. Cancel reloads
 * everything from the client, and leaving the control or closing its form asks whether pending
 * changes should be saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Autorisatie
{
    /// <summary>
    /// Gebruikers Controle Scherm
    /// </summary>
    public class BucAutorisatie : BucTitel
    {
        /// <summary>
        /// Property names on BListboxItemGegevens, used as ValueMember and DisplayMember for every
        /// list box here; they must stay equal to the members the code reads as _Id and _Tekst.
        /// </summary>
        private const string c_Id = "_Id";
        private const string c_Tekst = "_Tekst";
        /// <summary>
        /// Must equal the Name values the designer gives the three tab pages, because
        /// m_btnNieuw_Click and m_btnVerwijder_Click dispatch on SelectedTab.Name.
        /// </summary>
        private const string c_FunctiesTab = "m_FunctiesTab";
        private const string c_GebruikersTab = "m_GebruikersTab";
        private const string c_RapportenTab = "m_RapportenTab";
        /// <summary>
        /// These services are resolved from the IoC container as field initializers, so they exist
        /// before the constructor body and InitializeComponent run.
        /// </summary>
        private readonly IAutorisatieClient _autorisatieClient = IoC.Resolve<IAutorisatieClient>();
        private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
        /// <summary>
        /// All roles as returned by the client; RolSchrijven replaces or appends the written role,
        /// and RolVerwijderen reloads the whole list.
        /// </summary>
        private IList<BRol> m_Rollen;
        /// <summary>
        /// The role being edited: the one selected in m_lbRollen, or a new or copied role that is
        /// not yet in m_Rollen; null when nothing is selected.
        /// </summary>
        private BRol m_Rol;
        /// <summary>
        /// Function groups handed to m_UCFuncties each time VulAutorisatie runs.
        /// </summary>
        private IList<BFunctieGroep> m_FunctieGroepen;
        /// <summary>
        /// Every user known to the client; GebruikerToevoegen and GebruikerVerwijderen keep it in
        /// step with what SchrijfUser returns.
        /// </summary>
        private IList<BGebruiker> m_Gebruikers;
        /// <summary>
        /// True only while ZetRolUiGegevens fills the controls, so m_txtRolnaam_TextChanged does
        /// not treat that programmatic text change as an edit.
        /// </summary>
        private bool m_InitialiseerWaarden;

        /// <summary>
        /// Which tabs are shown; starts at Allen and is replaced by ZetAutorisatieStatus.
        /// HeeftRapporten, ZetMuterenStatus and the tab handler read its Rapporten bit.
        /// </summary>
        private EAutorisatieWeergave m_AutorisatieWeergave = EAutorisatieWeergave.Allen;
        /// <summary>
        /// Bit flags for the tabs, combined with |. Example: Gebruikers | Functies = 0x03 keeps the
        /// users and functions tabs and removes the reports tab, since 0x03 &amp; 0x04 is 0.
        /// </summary>
        [System.Flags]
        public enum EAutorisatieWeergave
        {
            Geen = 0x00,
            Gebruikers = 0x01,
            Functies = 0x02,
            Rapporten = 0x04,
            /// <summary>
            /// 0x01 | 0x02 | 0x04 = 0x07, all three tabs.
            /// </summary>
            Allen = (Gebruikers | Functies | Rapporten)
        }

        /// <summary>
        /// Bit flags for the controls on the functions tab: Functies drives the function list,
        /// AlleenLezen the m_cbView checkbox and Bedragen the m_cbBedrag checkbox. Example:
        /// Functies | Bedragen = 0x05 shows the list and m_cbBedrag and hides m_cbView.
        /// </summary>
        [System.Flags]
        public enum EAutorisatieFuncties
        {
            Geen = 0x00,
            Functies = 0x01,
            AlleenLezen = 0x02,
            Bedragen = 0x04,
            Allen = (Functies | AlleenLezen | Bedragen)
        }

        /// <summary>
        /// Het tabcontrol in het form
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TabControl _UcTabControl { get { return m_UCTabControl;}}

        /// <summary>
        /// De rol die is geselecteerd in het rollijst
        /// </summary>
        public BRol _Rol { get { return m_Rol; } }
        /// <summary>
        /// De listbox met rollen
        /// </summary>
        public ListBox _lbRollen { get { return m_lbRollen; } }
        /// <summary>
        /// De knop waarmee een nieuwe rol wordt toegevoegd
        /// </summary>
        public Button _btnNieuw { get { return m_btnNieuw; } }

        /// <summary>
        /// Construeer het scherm en zijn controls
        /// </summary>
        protected BucAutorisatie()
            : base()
        {
            // Only builds the controls; data loading is left to the public constructor, so through
            // this one alone the lists stay empty.
            InitializeComponent();
        }

        /// <summary>
        /// Construeer een nieuw BucAutorisatie scherm
        /// </summary>
        /// <param name="ParWin"></param>
        public BucAutorisatie(UserControl ParWin) : this()
        {
            // Controls start disabled. VulAutorisatie then selects the first role, and its
            // SelectedValueChanged handler re-enables them through ZetMuterenStatus(true); with no
            // roles they stay disabled.
            ZetMuterenStatus(false);
            // false reads the client's current data without asking it to refresh first.
            LeesAutorisatie(false);
            VulAutorisatie();

            // The control places itself in the given parent, so callers do not add it themselves.
            ParWin.Controls.AddRange(new System.Windows.Forms.Control[]
	        {
    		    this
	        });
        }

        /// <summary>
        /// Gaat na of er autorisatiecontrole moet plaastsvinden
        /// </summary>
        #region ControleerAutorisatieInitialisatie(bool melding)
        private bool ControleerAutorisatieInitialisatie(bool melding)
        {
            // Decides whether writing m_Rol may go ahead. When either application flag is off, it
            // scans m_Rol for a function link or object link not marked Verwijderd; if saving
            // would switch an off flag on and melding is true, the user must confirm. Returns
            // false only on No. Example: AutorisatieInGebruik false and m_Rol has one live
            // BFunctieRol, so bFuncties is true, the dialog names the functions part, and Yes
            // turns AutorisatieInGebruik on.
            bool bFuncties = false;
            bool bObjecten = false;

            // Starts as Yes so that, when no question is asked, the save proceeds.
            var dialogResult = DialogResult.Yes;
            // When both flags are already on nothing can be switched on, so the scan and the
            // dialog are skipped and both locals stay false.
            if (!_applicatie.AutorisatieInGebruik || !_applicatie.ObjectAutorisatieInGebruik)
            {
                // kijk eerst of de er bits zijn ontspannen.
                // 1 ) kijk voor functies
                foreach (BFunctieRol functieRol in m_Rol._FunctieIds)
                {
                    // Links marked Verwijderd are still in the collection until written, so they
                    // must not count as use.
                    if (functieRol._MutatieStatus != BewaarItemMutatieStatus.Verwijderd)
                    {
                        bFuncties = true;
                        break;
                    }
                }
                // 2 ) kijk voor mappen
                foreach (BAutObjRol autrol in m_Rol._AutObjVzl)
                {
                    if (autrol._MutatieStatus != BewaarItemMutatieStatus.Verwijderd)
                    {
                        bObjecten = true;
                        break;
                    }
                }
                // zijn bits ontspannen en moet er een melding worden weergegeven?
                if (melding)
                {
                    // && binds tighter than ||, so the question is asked only when an off flag
                    // would actually be turned on by this role.
                    if (!_applicatie.AutorisatieInGebruik && bFuncties || !_applicatie.ObjectAutorisatieInGebruik && bObjecten)
                    {
                        String onderdelen = string.Empty;
                        if (!_applicatie.AutorisatieInGebruik && bFuncties)
                        {
                            onderdelen = ProjectResources.TRAfuncties;
                        }
                        if (!_applicatie.ObjectAutorisatieInGebruik && bObjecten)
                        {
                            // Chooses the combined text when the functions part was already named;
                            // with both parts found the placeholder becomes TRfuncties_en_mappen.
                            onderdelen = String.IsNullOrEmpty(onderdelen) ? ProjectResources.TRAmappen : ProjectResources.TRfuncties_en_mappen;
                        }
                        // vraag aan de gebruiker of de bit ingeschakeld moet worden
                        String strMessage = ProjectResources.TRA015135 + ProjectResources.TRA015136 + Environment.NewLine + Environment.NewLine
                            + ProjectResources.TRA015137
                            + ProjectResources.TRA015138 + Environment.NewLine + Environment.NewLine
                            + ProjectResources.TRA015139;
                        String strCaption = ProjectResources.TRAutorisatie;
                        // onderdelen fills the format placeholder of the assembled message.
                        // Button2, No, is the default, so pressing Enter declines.
                        dialogResult = MessageBox.Show(String.Format(strMessage, onderdelen), strCaption,
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    }
                }
            }
            // Recomputes both flags from m_Rollen alone whatever the answer was, so after No the
            // flags reflect only the stored roles.
            BepaalAutorisatieStatus();
            // The selected role may not be in m_Rollen yet, so its own entries also count once
            // the user has agreed.
            if (dialogResult == DialogResult.Yes)
            {
                // |= only turns a flag on; one already set by BepaalAutorisatieStatus stays on.
                _applicatie.AutorisatieInGebruik |= bFuncties;
                _applicatie.ObjectAutorisatieInGebruik |= bObjecten;
            }
            return dialogResult == DialogResult.Yes;
        }
        #endregion

        /// <summary>
        /// Geef de autorisatiestatus aan de applicatie (wel/niet gebruiken)
        /// </summary>
        #region BepaalAutorisatieStatus()
        private void BepaalAutorisatieStatus()
        {
            // Both flags start off and are switched on by the first role with a live link of that
            // kind; break only leaves the inner loop, so every role is still visited. Example: one
            // role with only a deleted function link and one with only an object link give
            // AutorisatieInGebruik false and ObjectAutorisatieInGebruik true.
            _applicatie.AutorisatieInGebruik = _applicatie.ObjectAutorisatieInGebruik = false;

            foreach (BRol rol in m_Rollen)
            {
                foreach (BFunctieRol functieRol in rol._FunctieIds)
                {
                    if (functieRol._MutatieStatus != BewaarItemMutatieStatus.Verwijderd)
                    {
                        _applicatie.AutorisatieInGebruik = true;
                        break;
                    }
                }
                foreach (BAutObjRol autrol in rol._AutObjVzl)
                {
                    if (autrol._MutatieStatus != BewaarItemMutatieStatus.Verwijderd)
                    {
                        _applicatie.ObjectAutorisatieInGebruik = true;
                        break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Zet de tableistweergave aan of uit
        /// </summary>
        #region ZetAutorisatieWeergave
        private void ZetAutorisatieWeergave(TabPage tab, bool verwijderen)
        {
            // Removing takes the page out of the tab control only; the page object stays in its
            // field so it can be added again later.
            if (verwijderen)
            {
                m_UCTabControl.TabPages.Remove(tab);
            }
            else
            {
                // IndexOf guards against adding the same page twice. A page added back is appended
                // after the pages still present, so tab positions can shift.
                if (m_UCTabControl.TabPages.IndexOf(tab) < 0)
                {
                    m_UCTabControl.TabPages.Add(tab);
                }
            }
        }
        #endregion

        /// <summary>
        /// Zet de autorisatie status aan/uit in tabs en functies
        /// </summary>
        public void ZetAutorisatieStatus(EAutorisatieWeergave autorisatieWeergave, EAutorisatieFuncties autorisatieFuncties)
        {
            // The value is stored even for Geen, which then returns with tabs and checkboxes left
            // as they were.
            m_AutorisatieWeergave = autorisatieWeergave;
            if (autorisatieWeergave == EAutorisatieWeergave.Geen)
            {
                return;
            }
            // Each clear bit removes its tab; a set bit adds the tab back if it was removed
            // earlier.
            ZetAutorisatieWeergave(m_GebruikersTab, (autorisatieWeergave & EAutorisatieWeergave.Gebruikers) == 0);
            ZetAutorisatieWeergave(m_FunctiesTab, (autorisatieWeergave & EAutorisatieWeergave.Functies) == 0);
            ZetAutorisatieWeergave(m_RapportenTab, (autorisatieWeergave & EAutorisatieWeergave.Rapporten) == 0);
            // The chained assignment gives Visible and Enabled the same value, so a hidden control
            // is also disabled.
            m_cbBedrag.Enabled = m_cbBedrag.Visible = (autorisatieFuncties & EAutorisatieFuncties.Bedragen) != 0;
            m_cbView.Enabled = m_cbView.Visible = (autorisatieFuncties & EAutorisatieFuncties.AlleenLezen) != 0;
            // Hides and disables the function list itself; RolGewijzigd(true) later sets Enabled
            // to true again but does not touch Visible.
            m_UCFuncties._lstFuncties.Enabled = m_UCFuncties._lstFuncties.Visible = (autorisatieFuncties & EAutorisatieFuncties.Functies) != 0;
        }

        /// <summary>
        /// Geeft aan of de rapporten worden weergegeven
        /// </summary>
        #region HeeftRapporten()
        private bool HeeftRapporten()
        {
            // With the default Allen this is true until ZetAutorisatieStatus clears the Rapporten
            // bit.
            return (m_AutorisatieWeergave & EAutorisatieWeergave.Rapporten) != 0;
        }
        #endregion

        /// <summary>
        /// Lees de autorisatie gegevens
        /// </summary>
        #region LeesAutorisatie()
        private void LeesAutorisatie(bool verversen)
        {
            try
            {
                // Set by RolAnnuleren; here Verversen gets false, whereas RolVerwijderen calls
                // Verversen(true).
                if (verversen)
                {
                    _autorisatieClient.Verversen(false);
                }

                // The three reads are assigned in order, so when one throws, the fields before it
                // hold new data and the rest keep their previous values, which are null on the
                // first load.
                m_Rollen = _autorisatieClient.Rollen;
                m_FunctieGroepen = _autorisatieClient.FunctieGroepen;
                m_Gebruikers = _autorisatieClient.LeesUsers();
            }
            catch (Exception e)
            {
                // The failure is logged and shown but not rethrown; callers carry on, and
                // VulAutorisatie does nothing while m_Rollen is null.
                _logger.LogExceptionWithMessage(e);
                ToonMeldingStr(e, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Vul het hele Autorisatie scherm
        /// </summary>
        #region VulAutorisatie()
        private void VulAutorisatie()
        {
            // Nothing happens while no roles were ever read; an empty list still clears the list
            // box.
            if (m_Rollen != null)
            {
                m_lbRollen.Items.Clear();
                // Set before adding items so each entry shows its _Tekst.
                m_lbRollen.ValueMember = c_Id;
                m_lbRollen.DisplayMember = c_Tekst;
                foreach (var rol in m_Rollen)
                {
                    // Only id and description go into the list; ZetRolUiGegevens looks the BRol up
                    // again in m_Rollen by that id.
                    m_lbRollen.Items.Add(new BListboxItemGegevens(rol._Id, rol._Omschrijving));
                }

                // The function groups are handed over again on each refill, including after every
                // save in RolSchrijven.
                m_UCFuncties.FunctieGroepen(m_FunctieGroepen);

                if (m_lbRollen.Items.Count > 0)
                {
                    // m_lbRollen is Sorted, so index 0 is the first role by description, not
                    // necessarily m_Rollen[0]; setting it raises SelectedValueChanged, which loads
                    // that role into the tabs.
                    m_lbRollen.SelectedIndex = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Rol is gewijzigd, opslaan
        /// </summary>
        #region RolOpslaan()
        private void RolOpslaan()
        {
            // An empty name stops the save and puts the cursor in the name box; Save and Cancel
            // stay enabled.
            if (string.IsNullOrEmpty(m_txtRolnaam.Text))
            {
                m_txtRolnaam.Select();
                return;
            }

            // The BZandloper object lives for the whole save and is disposed when the block ends,
            // also when an exception leaves it.
            using (new BZandloper())
            {
                if (m_Rol._MutatieStatus == BewaarItemMutatieStatus.Nieuw)
                {
                    m_Rol.WijzigOmschrijving(m_txtRolnaam.Text);                // nieuwe rol, vul id in en systeemstatus

                    // functies zoeken die moeten worden weggeschreven
                    foreach (ListViewItem item in m_UCFuncties._lstFuncties.Items)
                    {
                        // Only rows of type Functie are turned into links; other rows of the list
                        // are skipped.
                        BItemGegevens itemgegevens = (BItemGegevens)item.Tag;
                        if (itemgegevens.Type == BItemGegevens.EItemType.Functie)
                        {
                            if (item.Checked)
                            {
                                // Checked rows: for Nieuw a link is always added; for Origineel
                                // only when GeefFunctieRol finds none for this function and role,
                                // which keeps the link from being added twice.
                                switch (itemgegevens.OrgMutatieStatus)
                                {
                                    case BewaarItemMutatieStatus.Nieuw:
                                        m_Rol._FunctieIds.Toevoegen(new BFunctieRol(itemgegevens.Id, m_Rol._Id));
                                        break;

                                    case BewaarItemMutatieStatus.Origineel:
                                        if (m_Rol._FunctieIds.GeefFunctieRol(itemgegevens.Id, m_Rol._Id) == null)
                                        {
                                            m_Rol._FunctieIds.Toevoegen(new BFunctieRol(itemgegevens.Id, m_Rol._Id));
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Unchecked rows: a Nieuw link is taken out of the collection,
                                // while an Origineel one stays in it and is only marked
                                // Verwijderd.
                                switch (itemgegevens.OrgMutatieStatus)
                                {
                                    case BewaarItemMutatieStatus.Nieuw:
                                        // Zoeken gives a negative index when the function has no
                                        // link; continue then moves the foreach on to the next
                                        // row, not just out of the switch.
                                        int zoekwaarde = m_Rol._FunctieIds.Zoeken(itemgegevens.Id);
                                        if (zoekwaarde < 0)
                                        {
                                            continue;
                                        }
                                        m_Rol._FunctieIds.Verwijderen(zoekwaarde);
                                        break;

                                    case BewaarItemMutatieStatus.Origineel:
                                        m_Rol._FunctieIds.ZetMutatieStatus(itemgegevens.Id, m_Rol._Id, BewaarItemMutatieStatus.Verwijderd);
                                        break;
                                }
                            }
                        }
                    }

                    // The write can still be declined in the confirmation dialog of
                    // ControleerAutorisatieInitialisatie.
                    RolSchrijven();
                }
                else if (m_Rol._MutatieStatus == BewaarItemMutatieStatus.Gewijzigd)
                {
                    m_Rol.WijzigOmschrijving(m_txtRolnaam.Text);                // naam rol is gewijzigd

                    // functies zoeken die moeten worden weggeschreven
                    foreach (ListViewItem item in m_UCFuncties._lstFuncties.Items)
                    {
                        // Same row-to-link mapping as for a new role above; only the cast of Tag
                        // differs.
                        BItemGegevens itemgegevens = item.Tag as BItemGegevens;
                        if (itemgegevens.Type == BItemGegevens.EItemType.Functie)
                        {
                            if (item.Checked)
                            {
                                switch (itemgegevens.OrgMutatieStatus)
                                {
                                    case BewaarItemMutatieStatus.Nieuw:
                                        m_Rol._FunctieIds.Toevoegen(new BFunctieRol(itemgegevens.Id, m_Rol._Id));
                                        break;

                                    case BewaarItemMutatieStatus.Origineel:
                                        if (m_Rol._FunctieIds.GeefFunctieRol(itemgegevens.Id, m_Rol._Id) == null)
                                        {
                                            m_Rol._FunctieIds.Toevoegen(new BFunctieRol(itemgegevens.Id, m_Rol._Id));
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                switch (itemgegevens.OrgMutatieStatus)
                                {
                                    case BewaarItemMutatieStatus.Nieuw:
                                        int zoekwaarde = m_Rol._FunctieIds.Zoeken(itemgegevens.Id);
                                        if (zoekwaarde < 0)
                                        {
                                            continue;
                                        }

                                        m_Rol._FunctieIds.Verwijderen(zoekwaarde);
                                        break;

                                    case BewaarItemMutatieStatus.Origineel:
                                        m_Rol._FunctieIds.ZetMutatieStatus(itemgegevens.Id, m_Rol._Id, BewaarItemMutatieStatus.Verwijderd);
                                        break;
                                }
                            }
                        }
                    }

                    RolSchrijven();
                }

                // Called whenever the name was non-empty, also when the status matched neither
                // branch and nothing was written, or when the user declined the write.
                _autorisatieClient.AutorisatieGewijzigd(true);
            }

            // Ends the edit state: the role list is unlocked and Save and Cancel are disabled,
            // also when the write was declined.
            RolGewijzigd(false);
        }
        #endregion

        /// <summary>
        /// rol is bijgewerkt. Opslaan in database
        /// </summary>
        private void RolSchrijven()
        {
            // On No the method returns without writing, and m_Rol keeps its in-memory edits.
            if (!ControleerAutorisatieInitialisatie(true))
            {
                return;
            }

            using (new BZandloper())
            {
                // A null result means nothing was written, and the list and selection are left as
                // they are.
                var nieuweRol = _autorisatieClient.SchrijfRol(m_Rol);
                if (nieuweRol == null)
                {
                    return;
                }
                // When m_Rol is found in m_Rollen the returned role takes its place; otherwise, as
                // for a new role, it is appended.
                int index = m_Rollen.IndexOf(m_Rol);
                if (index >= 0)
                {
                    m_Rollen[index] = nieuweRol;
                }
                else
                {
                    m_Rollen.Add(nieuweRol);
                }
                // The stored role is marked Origineel so later edits start from an unchanged
                // status.
                nieuweRol.ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
                // Refilling selects the first role; the loop below then moves the selection to the
                // written role by id, which reloads it into the tabs.
                VulAutorisatie();
                for (int waarde = 0; waarde < m_lbRollen.Items.Count; waarde++)
                {
                    if ((m_lbRollen.Items[waarde] as BListboxItemGegevens)._Id == nieuweRol._Id)
                    {
                        m_lbRollen.SelectedIndex = waarde;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// De rolwijzigingen worden annuleerd
        /// </summary>
        #region RolAnnuleren()
        private void RolAnnuleren()
        {
            // Reloads from the client, discarding every in-memory change in m_Rollen, including
            // Standaard flags cleared on other roles.
            using (new BZandloper())
            {
                LeesAutorisatie(true);
                VulAutorisatie();
                RolGewijzigd(false);
            }
        }
        #endregion

        /// <summary>
        /// Toevoegen van een nieuwe rol
        /// </summary>
        #region RolToevoegen()
        private void RolToevoegen()
        {
            using (new BZandloper())
            {
                m_txtRolnaam.Enabled = true;
                // The new role is not put in m_Rollen; RolSchrijven appends it after a successful
                // write.
                m_Rol = new BRol(1, string.Empty, false, false, false);
                m_txtRolnaam.Text = string.Empty;
                m_cbBedrag.Checked = true;
                m_cbView.Checked = false;
                m_cbStandaard.Checked = false;
                // Gives the function list the new role before the other lists are rebuilt from it.
                m_UCFuncties.ZetFunctiesVoorRol(m_Rol);
                // The four lists are cleared here and then rebuilt from the new m_Rol.
                m_lbGebInRol.Items.Clear();
                m_lbGebBuitenRol.Items.Clear();
                m_lbRapInRol.Items.Clear();
                m_lbRapBuitenRol.Items.Clear();

                ZetRapportLijstenVoorRol();
                ZetGebruikersLijstenVoorRol();
                m_txtRolnaam.Select();
            }

            // Locks the role list so the unsaved role cannot be replaced by selecting another one.
            RolGewijzigd(true);
        }
        #endregion

        /// <summary>
        /// Verwijderen van een rol
        /// </summary>
        #region RolVerwijderen()
        private void RolVerwijderen()
        {
            // The list selection supplies the name shown in the question, but the role written is
            // m_Rol, which the selection handler keeps equal to the selected role.
            int selectionIndex = m_lbRollen.SelectedIndex;
            if (selectionIndex >= 0)
            {
                var geselecteerdeRol = m_lbRollen.Items[selectionIndex] as BListboxItemGegevens;
                if (MessageBox.Show(string.Format(ProjectResources.TRE6111, geselecteerdeRol._Tekst), ProjectResources.TRVerwijderen,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The role is written with status Verwijderd; a returned status other than
                    // Origineel is taken as success.
                    m_Rol.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
                    using (new BZandloper())
                    {
                        var schrijfRol = _autorisatieClient.SchrijfRol(m_Rol);
                        if (schrijfRol._MutatieStatus != BewaarItemMutatieStatus.Origineel)
                        {
                            // After success the client data and m_Rollen are reloaded, and only
                            // the one list item is removed instead of refilling the list.
                            _autorisatieClient.Verversen(true);
                            m_Rollen = _autorisatieClient.Rollen;
                            m_lbRollen.Items.RemoveAt(selectionIndex);
                            if (m_lbRollen.Items.Count != 0)
                            {
                                // Selects the neighbour above the removed item, or the new first
                                // item when the first one was removed. Example: removing index 3
                                // of 5 selects index 2; removing index 0 selects the next role,
                                // now at 0.
                                m_lbRollen.SelectedIndex = (selectionIndex == 0) ? selectionIndex : selectionIndex - 1;
                            }
                        }
                        else
                        {
                            // A result still Origineel means the role was kept; the user is warned
                            // and the screen is left unchanged.
                            MessageBox.Show(ProjectResources.TRE6112, ProjectResources.TRVerwijderen,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            else
            {
                ToonMeldingStr(ProjectResources.TRE6113);
            }
        }
        #endregion

        /// <summary>
        /// Kopieren van een rol
        /// </summary>
        #region RolKopieren()
        private void RolKopieren()
        {
            using (new BZandloper())
            {
                // m_Rol now refers to the copy made by the BRol copy constructor, so later edits
                // go to the copy and it reaches m_Rollen only through RolSchrijven.
                m_Rol = new BRol(m_Rol);
                m_txtRolnaam.Text = string.Empty;
                m_cbBedrag.Checked = m_Rol._Bedrag;
                m_cbView.Checked = m_Rol._View;
                // The default flag is not taken over by the copy.
                m_cbStandaard.Checked = false;
                m_txtRolnaam.Select();
            }

            RolGewijzigd(true);
        }
        #endregion

        /// <summary>
        /// Toevoegen van een Gebruiker
        /// </summary>
        #region GebruikerToevoegen()
        private void GebruikerToevoegen()
        {
            // The dialog is disposed at the end of the using block, after its selection has been
            // read.
            using (var gebDlg = new BUsersDlg())
            {
                if (DialogResult.OK == gebDlg.ShowDialog(this))
                {
                    if (gebDlg.Gebruiker != null && gebDlg.Gebruiker.Count > 0)
                    {
                        // The logbook count before the work; a higher count afterwards means at
                        // least one entry was added and the summary message is shown.
                        int counter = _logboek.Aantal;
                        foreach (var gbr in m_Gebruikers)
                        {
                            // Matches by _Naam, not by id. For each known user only the first
                            // matching selection is logged and dropped. Example: selecting A and B
                            // while A is already known leaves only B to write.
                            BGebruiker[] toDelete = gebDlg.Gebruiker.Where(item => item._Naam == gbr._Naam).ToArray();
                            if (toDelete.Any())
                            {
                                _logboek.Toevoegen(ProjectResources.TRAutorisatie, string.Format(ProjectResources.TRD12115, toDelete[0]._Omschrijving));
                                gebDlg.Gebruiker.Remove(toDelete[0]);
                            }
                        }
                        foreach (var gbr in gebDlg.Gebruiker)
                        {
                            // Each remaining user is written, and the object returned by the
                            // client, not the dialog's, is kept in m_Gebruikers.
                            var schrijfgebruiker = _autorisatieClient.SchrijfUser(gbr);
                            m_Gebruikers.Add(schrijfgebruiker);
                        }

                        // Rebuilds the member and non-member lists so the written users appear in
                        // them.
                        ZetGebruikersLijstenVoorRol();

                        if (_logboek.Aantal > counter)
                        {
                            MessageBox.Show(ProjectResources.TRD16191910, ProjectResources.TRD12110, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // OK without any selected user only shows an information message.
                        MessageBox.Show(ProjectResources.TRD12111, ProjectResources.TRD12112, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Verwijderen van een Gebruiker
        /// </summary>
        #region GebruikerVerwijderen()
        private void GebruikerVerwijderen()
        {
            // Only users in the non-member list can be deleted; members of the selected role are
            // not offered here.
            int selectionIndex = m_lbGebBuitenRol.SelectedIndex;
            if (selectionIndex >= 0)
            {
                var geselecteerdeGebruiker = (m_lbGebBuitenRol.Items[selectionIndex] as BListboxItemGegevens);
                if (MessageBox.Show(string.Format(ProjectResources.TRD12113, geselecteerdeGebruiker._Tekst), ProjectResources.TRVerwijderen,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    int counter = _logboek.Aantal;
                    bool isAanwezig = false;
                    // Checks every role, including membership changes still held in memory, and
                    // stops at the first role that links the user.
                    foreach (BRol rol in m_Rollen)
                    {
                        for (int i = 0; i < rol._GebruikerIds._Aantal; i++)
                        {
                            if (rol._GebruikerIds[i]._GebruikerId == geselecteerdeGebruiker._Id)
                            {
                                isAanwezig = true;
                                break;
                            }
                        }
                        if (isAanwezig)
                        {
                            break;
                        }
                    }

                    // A user still linked to any role is refused with a stop message and nothing
                    // is written.
                    if (isAanwezig)
                    {
                        MessageBox.Show(ProjectResources.TRD12116,
                                ProjectResources.TRVerwijderen,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // Finds the user object by id; if none matches, nothing is written and no
                        // message is shown.
                        BGebruiker verwijderGebruiker = null;
                        foreach (BGebruiker gbr in m_Gebruikers)
                        {
                            if (gbr._Id == geselecteerdeGebruiker._Id)
                            {
                                verwijderGebruiker = gbr;
                                break;
                            }
                        }

                        if (verwijderGebruiker != null)
                        {
                            // The user is written with status Verwijderd; the returned _Verwijderd
                            // flag decides whether it leaves the local list or a log entry names
                            // it.
                            verwijderGebruiker.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
                            verwijderGebruiker =  _autorisatieClient.SchrijfUser(verwijderGebruiker);
                            if (verwijderGebruiker._Verwijderd)
                            {
                                m_Gebruikers.Remove(verwijderGebruiker);
                                ZetGebruikersLijstenVoorRol();
                            }
                            else
                            {
                                _logboek.Toevoegen(ProjectResources.TRAutorisatie, string.Format(ProjectResources.TRD12117, verwijderGebruiker._Omschrijving));
                            }
                        }
                    }
                    // Same logbook count check as in GebruikerToevoegen.
                    if (_logboek.Aantal > counter)
                    {
                        MessageBox.Show(ProjectResources.TRD16191910, ProjectResources.TRD1216, MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                ToonMeldingStr(ProjectResources.TRD1217);
            }
        }
        #endregion

        /// <summary>
        /// Toevoegen van een rapport
        /// </summary>
        #region RapportToevoegen()
        private void RapportToevoegen()
        {
            HeeftRapporten();
        }
        #endregion

        /// <summary>
        /// Verwijderen van een rapport
        /// </summary>
        #region RapportVerwijderen()
        private void RapportVerwijderen()
        {
            if (HeeftRapporten())
            {
                ToonMeldingStr(ProjectResources.TRA015140);
            }
        }
        #endregion

        /// <summary>
        /// geef aan dat rol is gewijzigd
        /// </summary>
        #region RolGewijzigd()
        public void RolGewijzigd(bool isGewijzigd)
        {
            // Edit handlers call this with true, save and cancel with false;
            // m_btnRolOpslaan.Enabled also serves as the unsaved-changes flag read by
            // VraagBewaarWijzigingen.
            m_btnNieuw.Enabled = !isGewijzigd;
            m_btnVerwijder.Enabled = !isGewijzigd;
            // Copy stays disabled in both states.
            m_btnKopieren.Enabled = false;

            // While a role has unsaved changes the role list is disabled, so the selection cannot
            // move away from m_Rol.
            m_lbRollen.Enabled = !isGewijzigd;
            m_btnRolAnnuleer.Enabled = isGewijzigd;
            m_btnRolOpslaan.Enabled = isGewijzigd;
            if (isGewijzigd)
            {
                // The function list is enabled whenever the role counts as changed.
                m_UCFuncties._lstFuncties.Enabled = true;
                // A stored role whose users, reports or folders changed is written as changed.
                m_Rol?.OpslaanAlsGewijzigd();
            }
        }
        #endregion

        /// <summary>
        /// verzoek om wijzigingen op te slaan
        /// </summary>
        #region VraagBewaarWijzigingen()
        private void VraagBewaarWijzigingen()
        {
            // Asks only when changes are pending, as shown by the Save button; Yes saves, No
            // reloads from the client and so discards them.
            if (m_btnRolOpslaan.Enabled)
            {
                string strMesag = ProjectResources.TRD12195;
                string strCaption = ProjectResources.TRAutorisatie;
                System.Windows.Forms.MessageBoxButtons bnsButtons = System.Windows.Forms.MessageBoxButtons.YesNo;
                System.Windows.Forms.MessageBoxIcon boxIcon = System.Windows.Forms.MessageBoxIcon.Question;
                DialogResult dr = System.Windows.Forms.MessageBox.Show( this, strMesag, strCaption, bnsButtons,
                    boxIcon);
                if (dr == DialogResult.Yes)
                    RolOpslaan();
                else
                    RolAnnuleren();
            }
        }
        #endregion

        /// <summary>
        /// zet het muteren status door enable van de tekstboxen
        /// </summary>
        #region ZetMuterenStatus(bool heeftAktieveRol)
        private void ZetMuterenStatus(bool heeftAktieveRol)
        {
            // true when a role is selected; the constructor calls it with false before any role is
            // loaded.
            m_cbStandaard.Enabled = heeftAktieveRol;
            m_UCFuncties.Enabled = heeftAktieveRol;
            m_txtRolnaam.Enabled = heeftAktieveRol;

           
            // Every control on the users tab, including the move buttons, follows the flag.
            foreach (Control control in m_GebruikersTab.Controls)
            {
                control.Enabled = heeftAktieveRol;
            }

            // Controls on the reports tab are only touched while the Rapporten bit is set.
            if ((m_AutorisatieWeergave & EAutorisatieWeergave.Rapporten) != 0)
            {
                foreach (Control control in m_RapportenTab.Controls)
                {
                    control.Enabled = heeftAktieveRol;
                }
            }
        }
        #endregion

        /// <summary>
        /// Initialiseer de Ui gegevens (commnoData)
        /// </summary>
        #region ZetRolUiGegevens()
        private void ZetRolUiGegevens()
        {
            // The flag is true only while the controls are filled, so TextChanged from the name
            // box does not mark the role changed.
            m_InitialiseerWaarden = true;
            int selectionIndex = m_lbRollen.SelectedIndex;
            if (selectionIndex >= 0)
            {
                BListboxItemGegevens itemGegevens = (m_lbRollen.Items[selectionIndex] as BListboxItemGegevens);
                // Looks the role up by id; if none matches, m_Rol keeps the role it referred to
                // before.
                foreach (BRol rol in m_Rollen)
                {
                    if ( rol._Id == itemGegevens._Id )
                    {
                        m_Rol = rol;
                        break;
                    }
                }
                m_txtRolnaam.Text = m_Rol._Omschrijving;
                m_cbBedrag.Checked = m_Rol._Bedrag;
                m_cbView.Checked = m_Rol._View;
                m_cbStandaard.Checked = m_Rol._Standaard;
            }
            else
            {
                // With no selection the role is cleared, and ZetGebruikersLijstenVoorRol then
                // leaves its lists empty.
                m_Rol = null;
                m_txtRolnaam.Text = string.Empty;
                m_cbBedrag.Checked = false;
                m_cbView.Checked = false;
                m_cbStandaard.Checked = false;
            }
            m_InitialiseerWaarden = false;
        }
        #endregion

        /// <summary>
        /// Initialiseer de rappoort lijst
        /// </summary>
        #region ZetRapportLijstenVoorRol()
        private void ZetRapportLijstenVoorRol()
        {
            // Both report lists are only cleared and given their member names; no report items are
            // added, so both are empty afterwards.
            m_lbRapInRol.Items.Clear();
            m_lbRapInRol.ValueMember = c_Id;
            m_lbRapInRol.DisplayMember = c_Tekst;

            m_lbRapBuitenRol.Items.Clear();
            m_lbRapBuitenRol.ValueMember = c_Id;
            m_lbRapBuitenRol.DisplayMember = c_Tekst;
        }
        #endregion

        /// <summary>
        /// Initialiseer de gebruiker lijst
        /// </summary>
        #region ZetGebruikersLijstenVoorRol()
        private void ZetGebruikersLijstenVoorRol()
        {
            // Both user lists are cleared first, so each call rebuilds them fully from m_Rol and
            // m_Gebruikers.
            m_lbGebInRol.Items.Clear();
            m_lbGebInRol.ValueMember = c_Id;
            m_lbGebInRol.DisplayMember = c_Tekst;

            m_lbGebBuitenRol.Items.Clear();
            m_lbGebBuitenRol.ValueMember = c_Id;
            m_lbGebBuitenRol.DisplayMember = c_Tekst;

            // With no role, no users or no user links, both lists stay empty.
            if (m_Rol != null && m_Gebruikers != null && m_Rol._GebruikerIds != null)
            {
                // Loop over alle gebruikers en deel ze in binnen of buiten de rol
                foreach (BGebruiker gbr in m_Gebruikers)
                {
                    bool heeftRol = false;
                    // Linear scan of the role's user links for each user, so the cost grows with
                    // users times links.
                    for (int i = 0; i < m_Rol._GebruikerIds._Aantal; i++)
                    {
                        if (m_Rol._GebruikerIds[i]._GebruikerId == gbr._Id)
                        {
                            heeftRol = true;
                            break;
                        }
                    }
                    if (heeftRol)
                    {
                        m_lbGebInRol.Items.Add(new BListboxItemGegevens(gbr._Id, gbr._Omschrijving));
                    }
                    else
                    {
                        m_lbGebBuitenRol.Items.Add(new BListboxItemGegevens(gbr._Id, gbr._Omschrijving));
                    }
                }

                // Sorting is switched on after filling, ordering the items by their display text.
                m_lbGebInRol.Sorted = true;
                m_lbGebBuitenRol.Sorted = true;
            }
        }
        #endregion

        /// <summary>
        /// Hooked to the parent form in BucAutorisatie_Load so pending changes are offered for
        /// saving before the form closes; e.Cancel is not set, so the form closes whatever the
        /// answer.
        /// </summary>
        private void ChildForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            VraagBewaarWijzigingen();
        }

        private void BucAutorisatie_Load(object sender, EventArgs e)
        {
            // Copy is hidden and disabled when the control loads.
            m_btnKopieren.Visible = m_btnKopieren.Enabled = false;
            // FindForm returns null when the control is not on a form; then no closing prompt is
            // hooked up.
            var form = FindForm();
            if (form != null)
            {
                form.FormClosing += ChildForm_FormClosing;
            }
        }

        /// <summary>
        /// Controleer bij verlaten van het gebeuren is er iets gewijzigd?
        /// </summary>
        #region OnLeave( EventArgs e )
        protected override void OnLeave(EventArgs e)
        {
            // The prompt comes before the base class raises Leave, so a save or cancel has
            // finished first.
            VraagBewaarWijzigingen();
            base.OnLeave(e);
        }
        #endregion

        /// <summary>
        /// Rol in de listbox is gewijzigd
        /// </summary>
        #region m_lbRollen_SelectedValueChanged
        private void m_lbRollen_SelectedValueChanged(object sender, EventArgs e)
        {
            // Order matters: ZetRolUiGegevens sets m_Rol, which the next three calls read.
            // Controls are enabled only while a role is selected.
            ZetRolUiGegevens();
            m_UCFuncties.ZetFunctiesVoorRol(m_Rol);
            ZetGebruikersLijstenVoorRol();
            ZetRapportLijstenVoorRol();
            ZetMuterenStatus(m_lbRollen.SelectedItem != null);
        }
        #endregion

        /// <summary>
        /// Knop om de rol op te slaan is gedrukt...
        /// </summary>
        #region m_btnRolOpslaan_Click(object sender, EventArgs e)
        private void m_btnRolOpslaan_Click(object sender, EventArgs e)
        {
            // Shows a status text while the save runs and clears it afterwards.
            _bucStatusbar.StatusbarMsg(ProjectResources.TRRol_opslaan);
            RolOpslaan();
            _bucStatusbar.StatusbarMsg(string.Empty);
        }
        #endregion

        /// <summary>
        /// Knop om de rolwijzigingen te annuleren is gedrukt...
        /// </summary>
        #region m_btnRolAnnuleer_Click(object sender, EventArgs e)
        private void m_btnRolAnnuleer_Click(object sender, EventArgs e)
        {
            RolAnnuleren();
        }
        #endregion

        /// <summary>
        /// knop om een nieuwe rol toe te voegen is gedrukt
        /// </summary>
        #region m_btnNieuw_Click(object sender, EventArgs e)
        private void m_btnNieuw_Click(object sender, EventArgs e)
        {
            // Dispatches on the page name, so the same button adds a role, adds a user or calls
            // RapportToevoegen depending on the tab; a page with any other name is ignored.
            switch ( m_UCTabControl.SelectedTab.Name )
            {
                case BucAutorisatie.c_FunctiesTab :
                    RolToevoegen();
                    break;
                case BucAutorisatie.c_GebruikersTab:
                    GebruikerToevoegen();
                    break;
                case BucAutorisatie.c_RapportenTab:
                    RapportToevoegen();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Knop om een rol te verwijderen is gedrukt
        /// </summary>
        #region m_btnVerwijder_Click(object sender, EventArgs e)
        private void m_btnVerwijder_Click(object sender, EventArgs e)
        {
            // Same name-based dispatch as m_btnNieuw_Click, for deleting.
            switch (m_UCTabControl.SelectedTab.Name)
            {
                case BucAutorisatie.c_FunctiesTab:
                    RolVerwijderen();
                    break;
                case BucAutorisatie.c_GebruikersTab:
                    GebruikerVerwijderen();
                    break;
                case BucAutorisatie.c_RapportenTab:
                    RapportVerwijderen();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Knop om een rol te kopiëren is gedrukt
        /// </summary>
        #region m_btnKopieren_Click(object sender, EventArgs e)
        private void m_btnKopieren_Click(object sender, EventArgs e)
        {
            RolKopieren();
        }
        #endregion

        /// <summary>
        /// Rolnaam is gewijzigd
        /// </summary>
        #region m_txtRolnaam_TextChanged( object sender, EventArgs e )
        private void m_txtRolnaam_TextChanged(object sender, EventArgs e)
        {
            // Ignores text set by ZetRolUiGegevens; any other change, typed or set by code, marks
            // the role changed.
            if (!m_InitialiseerWaarden)
            {
                RolGewijzigd(true);
            }
        }
        #endregion

        /// <summary>
        /// Rolnaam Is ter wijziging weer weg verlaten, bijwerken in rolobject
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtRolnaam_Leave(object sender, EventArgs e)
        {
            // Modified is true only after user edits, so a name filled in by code is not pushed
            // into the role.
            if (m_txtRolnaam.Modified && m_Rol != null)
            {
                m_Rol.WijzigOmschrijving(m_txtRolnaam.Text);
                RolGewijzigd(true);
            }
        }

        /// <summary>
        /// Standaard checkbox is aanpast
        /// </summary>
        #region m_cbStandaard_Click( object sender, EventArgs e )
        private void m_cbStandaard_Click(object sender, EventArgs e)
        {
            if (m_cbStandaard.Checked)             // Er kan maar een standaardrol worden aangewezen
            {
                // Other roles lose the flag only in memory; RolSchrijven writes just m_Rol, and
                // RolAnnuleren reloads them.
                foreach (BRol brol in m_Rollen)
                {
                    if (brol._Standaard && brol != m_Rol)
                    {
                        brol.WijzigStandaard(false);
                    }
                }
            }

            // Runs for both states, so unchecking only turns off this role's flag.
            m_Rol.WijzigStandaard(m_cbStandaard.Checked);
            RolGewijzigd(true);
        }
        #endregion

        /// <summary>
        /// Bedragrol weergeven?
        /// </summary>
        #region m_cbBedrag_Click( object sender, EventArgs e )
        private void m_cbBedrag_Click(object sender, EventArgs e)
        {
            // Copies the new checked state into m_Rol and marks the role changed.
            m_Rol.WijzigBedrag(m_cbBedrag.Checked);
            RolGewijzigd(true);
        }
        #endregion

        /// <summary>
        /// Alleen lezenrol aan/uit
        /// </summary>
        #region m_cbView_Click( object sender, EventArgs e )
        private void m_cbView_Click(object sender, EventArgs e)
        {
            m_Rol.WijzigView(m_cbView.Checked);
            RolGewijzigd(true);
        }
        #endregion

        /// <summary>
        /// Een functie is aan- of uitgevinkt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_UCFuncties_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Without a role, checking a function changes nothing.
            if (m_Rol != null )
            {
                // A new role keeps Nieuw so that RolOpslaan still takes its branch for new roles.
                if (m_Rol._MutatieStatus != BewaarItemMutatieStatus.Nieuw)
                {
                    m_Rol.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
                }
                RolGewijzigd(true);
            }
        }

        /// <summary>
        /// Gebruiker om uit rol te gaan is dubbel aangeklikt
        /// </summary>
        #region m_lbGebInRol_DoubleClick( object sender, EventArgs e )
        private void m_lbGebInRol_DoubleClick(object sender, EventArgs e)
        {
            using (new BZandloper())
            {
                // Removes the selected member's link from m_Rol; rebuilding the lists moves the
                // user to the non-member list.
                int selectionIndex = m_lbGebInRol.SelectedIndex;
                if (selectionIndex >= 0)
                {
                    BListboxItemGegevens itemGegevens = (m_lbGebInRol.Items[selectionIndex] as BListboxItemGegevens);

                    BGebruikerRol gebruikerRol = null;
                    int aantal = m_Rol._GebruikerIds._Aantal;
                    for (int i = 0; i < aantal; i++)
                    {
                        BGebruikerRol huiditem = m_Rol._GebruikerIds[i];
                        if (huiditem._GebruikerId == itemGegevens._Id)
                        {
                            gebruikerRol = huiditem;
                            break;
                        }
                    }
                    m_Rol._GebruikerIds.Verwijderen(gebruikerRol);
                    ZetGebruikersLijstenVoorRol();
                    RolGewijzigd(true);
                }
            }
        }
        #endregion

        /// <summary>
        /// Gebruiker om in de rol te plaatsen is dubbel aangeklikt
        /// </summary>
        #region m_lbGebBuitenRol_DoubleClick( object sender, EventArgs e )
        private void m_lbGebBuitenRol_DoubleClick(object sender, EventArgs e)
        {
            using (new BZandloper())
            {
                int selectionIndex = m_lbGebBuitenRol.SelectedIndex;
                if (selectionIndex >= 0)
                {
                    // Builds a new link for the selected user and m_Rol from that user's data in
                    // m_Gebruikers.
                    BListboxItemGegevens itemGegevens = (m_lbGebBuitenRol.Items[selectionIndex] as BListboxItemGegevens);

                    BGebruikerRol gebruikerRol = null;
                    foreach(BGebruiker gbr in m_Gebruikers)
                    {
                        if (gbr._Id == itemGegevens._Id)
                        {
                            gebruikerRol = new BGebruikerRol(gbr._Id, m_Rol._Id, gbr._Naam, gbr._Omschrijving);
                            break;
                        }
                    }
                    m_Rol._GebruikerIds.Toevoegen(gebruikerRol);
                    ZetGebruikersLijstenVoorRol();
                    RolGewijzigd(true);
                }
            }
        }
        #endregion

        /// <summary>
        /// een gebruiker uit de rol halen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelGebREen_Click(object sender, EventArgs e)
        {
            using (new BZandloper())
            {
                // Same steps as a double-click in the member list.
                int selectionIndex = m_lbGebInRol.SelectedIndex;
                if (selectionIndex >= 0)
                {
                    BListboxItemGegevens itemGegevens = (m_lbGebInRol.Items[selectionIndex] as BListboxItemGegevens);

                    BGebruikerRol gebruikerRol = null;
                    int aantal = m_Rol._GebruikerIds._Aantal;
                    for (int i = 0; i < aantal; i++)
                    {
                        BGebruikerRol huiditem = m_Rol._GebruikerIds[i];
                        if (huiditem._GebruikerId == itemGegevens._Id)
                        {
                            gebruikerRol = huiditem;
                            break;
                        }
                    }
                    m_Rol._GebruikerIds.Verwijderen(gebruikerRol);
                    ZetGebruikersLijstenVoorRol();
                    RolGewijzigd(true);
                }
            }
        }

        /// <summary>
        /// alle gebruikers uit de rol halen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelGebRAll_Click(object sender, EventArgs e)
        {
            using (new BZandloper())
            {
                // Walks backwards so each removal does not shift the items still to visit; with 3
                // links it removes positions 2, 1 and 0.
                for (int i = m_Rol._GebruikerIds._Aantal - 1; i >= 0; i--)
                {
                    BGebruikerRol item = m_Rol._GebruikerIds[i];
                    m_Rol._GebruikerIds.Verwijderen(item);
                }
                ZetGebruikersLijstenVoorRol();
                RolGewijzigd(true);
            }
        }

        /// <summary>
        /// alle gebruikers in de rol plaatsen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelGebLAll_Click(object sender, EventArgs e)
        {
            using (new BZandloper())
            {
                // Existing links are removed first, so after the loop below adds every user each
                // one is linked exactly once.
                for (int i = m_Rol._GebruikerIds._Aantal - 1; i >= 0; i--)
                {
                    BGebruikerRol item = m_Rol._GebruikerIds[i];
                    m_Rol._GebruikerIds.Verwijderen(item);
                }

                foreach(BGebruiker gbr in m_Gebruikers)
                {
                    m_Rol._GebruikerIds.Toevoegen(new BGebruikerRol(gbr._Id, m_Rol._Id, gbr._Naam, gbr._Omschrijving));
                }

                ZetGebruikersLijstenVoorRol();
                RolGewijzigd(true);
            }
        }

        /// <summary>
        /// Een gebruiker in de rol plaatsen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSelGebLEen_Click(object sender, EventArgs e)
        {
            using (new BZandloper())
            {
                // Same steps as a double-click in the non-member list.
                int selectionIndex = m_lbGebBuitenRol.SelectedIndex;
                if (selectionIndex >= 0)
                {
                    BListboxItemGegevens itemGegevens = (m_lbGebBuitenRol.Items[selectionIndex] as BListboxItemGegevens);

                    BGebruikerRol gebruikerRol = null;
                    foreach (BGebruiker gbr in m_Gebruikers)
                    {
                        if (gbr._Id == itemGegevens._Id)
                        {
                            gebruikerRol = new BGebruikerRol(gbr._Id, m_Rol._Id, gbr._Naam, gbr._Omschrijving);
                            break;
                        }
                    }

                    m_Rol._GebruikerIds.Toevoegen(gebruikerRol);
                    ZetGebruikersLijstenVoorRol();
                    RolGewijzigd(true);
                }
            }
        }

        /// <summary>
        /// Double-click acts like the button that removes the selected reports.
        /// </summary>
        private void m_lbRapInRol_DoubleClick( object sender, EventArgs e )
        {
            this.m_btnSelRapREen_Click( sender, e );
        }

        /// <summary>
        /// Double-click acts like the button for adding one report.
        /// </summary>
        private void m_lbRapBuitenRol_DoubleClick( object sender, EventArgs e )
        {
            this.m_btnselRapLEen_Click( sender, e );
        }

        private void m_btnSelRapREen_Click( object sender, EventArgs e )
        {
            using( new BZandloper())
            {
                // The list allows several selected items; each is looked up among the role's
                // report links by report id.
                foreach( BListboxItemGegevens itemGegevens in m_lbRapInRol.SelectedItems )
                {
                    BRapportRol oRapportRol = null;
                    Int32 iAantal = m_Rol._RapportIds._Aantal;
                    for ( Int32 iTeller = 0; iTeller < iAantal; iTeller++ )
                    {
                        BRapportRol oHuidigItem = m_Rol._RapportIds[ iTeller ];
                        if ( oHuidigItem._RapportId == itemGegevens._Id )
                        {
                            oRapportRol = oHuidigItem;
                            break;
                        }
                    }

                    // Only an actual removal marks the role changed.
                    if( oRapportRol != null)
                    {
                        m_Rol._RapportIds.Verwijderen( oRapportRol );
                        RolGewijzigd(true);
                    }
                }
                // The lists are refreshed once, after all selected items were handled.
                ZetRapportLijstenVoorRol();
            }
        }

        private void m_btnSelRapRAll_Click( object sender, EventArgs e )
        {
            using( new BZandloper())
            {
                // Backwards for the same reason as in m_btnSelGebRAll_Click.
                for ( Int32 iTeller = m_Rol._RapportIds._Aantal - 1; iTeller >= 0; iTeller-- )
                {
                    BRapportRol huidigItem = m_Rol._RapportIds[ iTeller ];
           
                    m_Rol._RapportIds.Verwijderen( huidigItem );
                    
                }
                ZetRapportLijstenVoorRol();
                RolGewijzigd(true);
            }
        }

        private void m_btnSelRapLAll_Click( object sender, EventArgs e )
        {
            using( new BZandloper())
            {
                // Every report outside the role gets a link to this role.
                foreach( BListboxItemGegevens itemGegevens in m_lbRapBuitenRol.Items )
                {
                    m_Rol._RapportIds.Toevoegen( new BRapportRol( 0, itemGegevens._Id, m_Rol._Id, itemGegevens._Tekst ) );
                }

                ZetRapportLijstenVoorRol();
                RolGewijzigd(true);
            }
        }

        private void m_btnselRapLEen_Click( object sender, EventArgs e )
        {
            using( new BZandloper())
            {
                ZetRapportLijstenVoorRol();
            }
        }

        private void m_UCTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The buttons are reset here before the case for the new page adjusts them.
            m_btnNieuw.Visible = m_btnNieuw.Enabled = true;
            m_btnVerwijder.Visible = m_btnVerwijder.Enabled = true;
            m_btnKopieren.Visible = m_btnKopieren.Enabled = false;

            // Cases go by tab position, while m_btnNieuw_Click and m_btnVerwijder_Click go by tab
            // name.
            switch (m_UCTabControl.SelectedIndex)
            {
                case 0:
                    m_btnNieuw.Text = ProjectResources.TRRol_toevoegen;
                    m_btnVerwijder.Text = ProjectResources.TRRol_verwijderen;
                    m_btnKopieren.Text = ProjectResources.TRRol_Kopieren;
                    break;

                case 1:
                    m_btnNieuw.Text = ProjectResources.TRGebruiker_toevoegen;
                    m_btnVerwijder.Text = ProjectResources.TRGebruiker_verwijderen;
                    m_btnKopieren.Visible = m_btnKopieren.Enabled = false;
                    // Adding or deleting users is blocked while no role is selected.
                    if (m_lbRollen.SelectedItem == null)
                    {
                        m_btnNieuw.Enabled = false;
                        m_btnVerwijder.Enabled = false;
                    }
                    break;

                case 2:
                    {
                        // With the Rapporten bit set, the report lists are refreshed under a
                        // status message; otherwise Add is hidden. Delete and Copy are hidden on
                        // this page in both cases.
                        if ((m_AutorisatieWeergave & EAutorisatieWeergave.Rapporten) != 0)
                        {
                            _bucStatusbar.StatusbarMsg(ProjectResources.TRA015142);
                            using (new BZandloper())
                            {
                                ZetRapportLijstenVoorRol();
                                _bucStatusbar.StatusbarMsg(string.Empty);
                            }
                            m_btnNieuw.Text = ProjectResources.TRRapport_toevoegen;
                            m_btnVerwijder.Text = ProjectResources.TRRapport_verwijderen;
                        }
                        else
                        {
                            m_btnNieuw.Visible = m_btnNieuw.Enabled = false;
                        }

                        m_btnVerwijder.Visible = m_btnVerwijder.Enabled = false;
                        m_btnKopieren.Visible = m_btnKopieren.Enabled = false;

                        break;
                    }

                // Any further page gets the generic texts.
                default:
                    {
                        m_btnNieuw.Text = ProjectResources.TRToevoegen;
                        m_btnVerwijder.Text = ProjectResources.TRVerwijderen;
                        m_btnKopieren.Text = ProjectResources.TRKopieren;
                        break;
                    }
            }

        }
        private void m_lbRapInRol_Enter( object sender, EventArgs e )
        {
            // Both report lists allow several selected items; clearing the other list's selection
            // keeps a selection in one list at a time.
            m_lbRapBuitenRol.ClearSelected();
        }

        private void m_lbRapBuitenRol_Enter( object sender, EventArgs e )
        {
            m_lbRapInRol.ClearSelected();
        }

        public class BCalcWebService
        {
            [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Method is a place holder, it currently returns an generic response" )]
            public BRapport SchrijfRapport(String rapportdefenitie, 
                                           String rptDlg_Naam,
                                           String rptDlg_Omschrijving,
                                           String rptDlg_Map,
                                           bool rptDlg_Verborgen,
                                           bool rptDlg_Nieuw)
            {
                return null;
            }
        }

        public class NieuwRapportDlg : BDialog
        {
            private const string c_X = "X";

            public string _Bestand { get { return c_X; } }

            public string _Naam { get { return c_X; } }

            public string _Omschrijving { get { return c_X; } }

            public string _Map { get { return c_X; } }

            public bool _Verborgen { get { return true; } }

            public bool _Nieuw { get { return true; } }
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base class dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sorted by the designer; holds one BListboxItemGegevens per role.
        /// </summary>
        private System.Windows.Forms.ListBox m_lbRollen;
        private System.Windows.Forms.TabControl m_UCTabControl;
        private System.Windows.Forms.TabPage m_FunctiesTab;
        private System.Windows.Forms.TabPage m_GebruikersTab;
        private System.Windows.Forms.TabPage m_RapportenTab;
        private System.Windows.Forms.Label m_lblRollen;
        private System.Windows.Forms.TextBox m_txtRolnaam;
        private System.Windows.Forms.CheckBox m_cbStandaard;
        private System.Windows.Forms.GroupBox m_gbFuncties;
        private System.Windows.Forms.CheckBox m_cbView;
        private System.Windows.Forms.CheckBox m_cbBedrag;
        private System.Windows.Forms.Label m_lblGebInRol;
        private System.Windows.Forms.ListBox m_lbGebInRol;
        private System.Windows.Forms.Label m_lblGebBuitenRol;
        private System.Windows.Forms.ListBox m_lbGebBuitenRol;
        /// <summary>
        /// Function checklist; its ItemChecked event marks the role changed.
        /// </summary>
        private BucFuncties m_UCFuncties;
        private System.Windows.Forms.Button m_btnSelGebLEen;
        private System.Windows.Forms.Button m_btnSelGebLAll;
        private System.Windows.Forms.Button m_btnSelGebRAll;
        private System.Windows.Forms.Button m_btnSelGebREen;
        private System.Windows.Forms.Label m_lblRapInRol;
        private System.Windows.Forms.ListBox m_lbRapInRol;
        private System.Windows.Forms.Label m_lblRapBuitenRol;
        private System.Windows.Forms.ListBox m_lbRapBuitenRol;
        private System.Windows.Forms.Button m_btnselRapLEen;
        private System.Windows.Forms.Button m_btnSelRapLAll;
        private System.Windows.Forms.Button m_btnSelRapRAll;
        private System.Windows.Forms.Button m_btnSelRapREen;
        private System.Windows.Forms.Button m_btnRolAnnuleer;
        private System.Windows.Forms.Button m_btnRolOpslaan;
        private System.Windows.Forms.Button m_btnNieuw;
        private System.Windows.Forms.Button m_btnVerwijder;
        private System.Windows.Forms.Button m_btnKopieren;

        /// <summary>
        /// Designer-generated: creates the controls, applies their resources and wires the event
        /// handlers this class relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucAutorisatie));
            this.m_lbRollen = new System.Windows.Forms.ListBox();
            this.m_UCTabControl = new System.Windows.Forms.TabControl();
            this.m_FunctiesTab = new System.Windows.Forms.TabPage();
            this.m_gbFuncties = new System.Windows.Forms.GroupBox();
            this.m_UCFuncties = new TalviNix.UI.Autorisatie.BucFuncties();
            this.m_cbBedrag = new System.Windows.Forms.CheckBox();
            this.m_cbView = new System.Windows.Forms.CheckBox();
            this.m_txtRolnaam = new System.Windows.Forms.TextBox();
            this.m_lblRollen = new System.Windows.Forms.Label();
            this.m_cbStandaard = new System.Windows.Forms.CheckBox();
            this.m_GebruikersTab = new System.Windows.Forms.TabPage();
            this.m_lblGebBuitenRol = new System.Windows.Forms.Label();
            this.m_lblGebInRol = new System.Windows.Forms.Label();
            this.m_btnSelGebLEen = new System.Windows.Forms.Button();
            this.m_btnSelGebLAll = new System.Windows.Forms.Button();
            this.m_btnSelGebRAll = new System.Windows.Forms.Button();
            this.m_btnSelGebREen = new System.Windows.Forms.Button();
            this.m_lbGebBuitenRol = new System.Windows.Forms.ListBox();
            this.m_lbGebInRol = new System.Windows.Forms.ListBox();
            this.m_RapportenTab = new System.Windows.Forms.TabPage();
            this.m_lblRapBuitenRol = new System.Windows.Forms.Label();
            this.m_lblRapInRol = new System.Windows.Forms.Label();
            this.m_btnselRapLEen = new System.Windows.Forms.Button();
            this.m_btnSelRapLAll = new System.Windows.Forms.Button();
            this.m_btnSelRapRAll = new System.Windows.Forms.Button();
            this.m_btnSelRapREen = new System.Windows.Forms.Button();
            this.m_lbRapBuitenRol = new System.Windows.Forms.ListBox();
            this.m_lbRapInRol = new System.Windows.Forms.ListBox();
            this.m_btnRolAnnuleer = new System.Windows.Forms.Button();
            this.m_btnRolOpslaan = new System.Windows.Forms.Button();
            this.m_btnNieuw = new System.Windows.Forms.Button();
            this.m_btnVerwijder = new System.Windows.Forms.Button();
            this.m_btnKopieren = new System.Windows.Forms.Button();
            this.m_UCTabControl.SuspendLayout();
            this.m_FunctiesTab.SuspendLayout();
            this.m_gbFuncties.SuspendLayout();
            this.m_GebruikersTab.SuspendLayout();
            this.m_RapportenTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lbRollen
            // 
            resources.ApplyResources(this.m_lbRollen, "m_lbRollen");
            this.m_lbRollen.FormattingEnabled = true;
            this.m_lbRollen.Name = "m_lbRollen";
            this.m_lbRollen.Sorted = true;
            this.m_lbRollen.SelectedValueChanged += new System.EventHandler(this.m_lbRollen_SelectedValueChanged);
            // 
            // m_UCTabControl
            // 
            resources.ApplyResources(this.m_UCTabControl, "m_UCTabControl");
            this.m_UCTabControl.Controls.Add(this.m_FunctiesTab);
            this.m_UCTabControl.Controls.Add(this.m_GebruikersTab);
            this.m_UCTabControl.Controls.Add(this.m_RapportenTab);
            this.m_UCTabControl.Name = "m_UCTabControl";
            this.m_UCTabControl.SelectedIndex = 0;
            this.m_UCTabControl.SelectedIndexChanged += new System.EventHandler(this.m_UCTabControl_SelectedIndexChanged);
            // 
            // m_FunctiesTab
            // 
            this.m_FunctiesTab.Controls.Add(this.m_gbFuncties);
            this.m_FunctiesTab.Controls.Add(this.m_txtRolnaam);
            this.m_FunctiesTab.Controls.Add(this.m_lblRollen);
            this.m_FunctiesTab.Controls.Add(this.m_cbStandaard);
            resources.ApplyResources(this.m_FunctiesTab, "m_FunctiesTab");
            this.m_FunctiesTab.Name = "m_FunctiesTab";
            this.m_FunctiesTab.UseVisualStyleBackColor = true;
            // 
            // m_gbFuncties
            // 
            resources.ApplyResources(this.m_gbFuncties, "m_gbFuncties");
            this.m_gbFuncties.Controls.Add(this.m_UCFuncties);
            this.m_gbFuncties.Controls.Add(this.m_cbBedrag);
            this.m_gbFuncties.Controls.Add(this.m_cbView);
            this.m_gbFuncties.Name = "m_gbFuncties";
            this.m_gbFuncties.TabStop = false;
            // 
            // m_UCFuncties
            // 
            resources.ApplyResources(this.m_UCFuncties, "m_UCFuncties");
            this.m_UCFuncties.BackColor = System.Drawing.SystemColors.Control;
            this.m_UCFuncties.Name = "m_UCFuncties";
            this.m_UCFuncties.ItemChecked += new System.EventHandler<System.Windows.Forms.ItemCheckedEventArgs>(this.m_UCFuncties_ItemChecked);
            // 
            // m_cbBedrag
            // 
            resources.ApplyResources(this.m_cbBedrag, "m_cbBedrag");
            this.m_cbBedrag.Name = "m_cbBedrag";
            this.m_cbBedrag.UseVisualStyleBackColor = true;
            this.m_cbBedrag.Click += new System.EventHandler(this.m_cbBedrag_Click);
            // 
            // m_cbView
            // 
            resources.ApplyResources(this.m_cbView, "m_cbView");
            this.m_cbView.Name = "m_cbView";
            this.m_cbView.UseVisualStyleBackColor = true;
            this.m_cbView.Click += new System.EventHandler(this.m_cbView_Click);
            // 
            // m_txtRolnaam
            // 
            resources.ApplyResources(this.m_txtRolnaam, "m_txtRolnaam");
            this.m_txtRolnaam.Name = "m_txtRolnaam";
            this.m_txtRolnaam.TextChanged += new System.EventHandler(this.m_txtRolnaam_TextChanged);
            this.m_txtRolnaam.Leave += new System.EventHandler(this.m_txtRolnaam_Leave);
            // 
            // m_lblRollen
            // 
            resources.ApplyResources(this.m_lblRollen, "m_lblRollen");
            this.m_lblRollen.Name = "m_lblRollen";
            // 
            // m_cbStandaard
            // 
            resources.ApplyResources(this.m_cbStandaard, "m_cbStandaard");
            this.m_cbStandaard.Name = "m_cbStandaard";
            this.m_cbStandaard.UseVisualStyleBackColor = true;
            this.m_cbStandaard.Click += new System.EventHandler(this.m_cbStandaard_Click);
            // 
            // m_GebruikersTab
            // 
            this.m_GebruikersTab.Controls.Add(this.m_lblGebBuitenRol);
            this.m_GebruikersTab.Controls.Add(this.m_lblGebInRol);
            this.m_GebruikersTab.Controls.Add(this.m_btnSelGebLEen);
            this.m_GebruikersTab.Controls.Add(this.m_btnSelGebLAll);
            this.m_GebruikersTab.Controls.Add(this.m_btnSelGebRAll);
            this.m_GebruikersTab.Controls.Add(this.m_btnSelGebREen);
            this.m_GebruikersTab.Controls.Add(this.m_lbGebBuitenRol);
            this.m_GebruikersTab.Controls.Add(this.m_lbGebInRol);
            resources.ApplyResources(this.m_GebruikersTab, "m_GebruikersTab");
            this.m_GebruikersTab.Name = "m_GebruikersTab";
            this.m_GebruikersTab.UseVisualStyleBackColor = true;
            // 
            // m_lblGebBuitenRol
            // 
            resources.ApplyResources(this.m_lblGebBuitenRol, "m_lblGebBuitenRol");
            this.m_lblGebBuitenRol.Name = "m_lblGebBuitenRol";
            // 
            // m_lblGebInRol
            // 
            resources.ApplyResources(this.m_lblGebInRol, "m_lblGebInRol");
            this.m_lblGebInRol.Name = "m_lblGebInRol";
            // 
            // m_btnSelGebLEen
            // 
            resources.ApplyResources(this.m_btnSelGebLEen, "m_btnSelGebLEen");
            this.m_btnSelGebLEen.Name = "m_btnSelGebLEen";
            this.m_btnSelGebLEen.UseVisualStyleBackColor = true;
            this.m_btnSelGebLEen.Click += new System.EventHandler(this.m_btnSelGebLEen_Click);
            // 
            // m_btnSelGebLAll
            // 
            resources.ApplyResources(this.m_btnSelGebLAll, "m_btnSelGebLAll");
            this.m_btnSelGebLAll.Name = "m_btnSelGebLAll";
            this.m_btnSelGebLAll.UseVisualStyleBackColor = true;
            this.m_btnSelGebLAll.Click += new System.EventHandler(this.m_btnSelGebLAll_Click);
            // 
            // m_btnSelGebRAll
            // 
            resources.ApplyResources(this.m_btnSelGebRAll, "m_btnSelGebRAll");
            this.m_btnSelGebRAll.Name = "m_btnSelGebRAll";
            this.m_btnSelGebRAll.UseVisualStyleBackColor = true;
            this.m_btnSelGebRAll.Click += new System.EventHandler(this.m_btnSelGebRAll_Click);
            // 
            // m_btnSelGebREen
            // 
            resources.ApplyResources(this.m_btnSelGebREen, "m_btnSelGebREen");
            this.m_btnSelGebREen.Name = "m_btnSelGebREen";
            this.m_btnSelGebREen.UseVisualStyleBackColor = true;
            this.m_btnSelGebREen.Click += new System.EventHandler(this.m_btnSelGebREen_Click);
            // 
            // m_lbGebBuitenRol
            // 
            this.m_lbGebBuitenRol.FormattingEnabled = true;
            resources.ApplyResources(this.m_lbGebBuitenRol, "m_lbGebBuitenRol");
            this.m_lbGebBuitenRol.Name = "m_lbGebBuitenRol";
            this.m_lbGebBuitenRol.DoubleClick += new System.EventHandler(this.m_lbGebBuitenRol_DoubleClick);
            // 
            // m_lbGebInRol
            // 
            this.m_lbGebInRol.FormattingEnabled = true;
            resources.ApplyResources(this.m_lbGebInRol, "m_lbGebInRol");
            this.m_lbGebInRol.Name = "m_lbGebInRol";
            this.m_lbGebInRol.DoubleClick += new System.EventHandler(this.m_lbGebInRol_DoubleClick);
            // 
            // m_RapportenTab
            // 
            this.m_RapportenTab.Controls.Add(this.m_lblRapBuitenRol);
            this.m_RapportenTab.Controls.Add(this.m_lblRapInRol);
            this.m_RapportenTab.Controls.Add(this.m_btnselRapLEen);
            this.m_RapportenTab.Controls.Add(this.m_btnSelRapLAll);
            this.m_RapportenTab.Controls.Add(this.m_btnSelRapRAll);
            this.m_RapportenTab.Controls.Add(this.m_btnSelRapREen);
            this.m_RapportenTab.Controls.Add(this.m_lbRapBuitenRol);
            this.m_RapportenTab.Controls.Add(this.m_lbRapInRol);
            resources.ApplyResources(this.m_RapportenTab, "m_RapportenTab");
            this.m_RapportenTab.Name = "m_RapportenTab";
            this.m_RapportenTab.UseVisualStyleBackColor = true;
            // 
            // m_lblRapBuitenRol
            // 
            resources.ApplyResources(this.m_lblRapBuitenRol, "m_lblRapBuitenRol");
            this.m_lblRapBuitenRol.Name = "m_lblRapBuitenRol";
            // 
            // m_lblRapInRol
            // 
            resources.ApplyResources(this.m_lblRapInRol, "m_lblRapInRol");
            this.m_lblRapInRol.Name = "m_lblRapInRol";
            // 
            // m_btnselRapLEen
            // 
            resources.ApplyResources(this.m_btnselRapLEen, "m_btnselRapLEen");
            this.m_btnselRapLEen.Name = "m_btnselRapLEen";
            this.m_btnselRapLEen.UseVisualStyleBackColor = true;
            this.m_btnselRapLEen.Click += new System.EventHandler(this.m_btnselRapLEen_Click);
            // 
            // m_btnSelRapLAll
            // 
            resources.ApplyResources(this.m_btnSelRapLAll, "m_btnSelRapLAll");
            this.m_btnSelRapLAll.Name = "m_btnSelRapLAll";
            this.m_btnSelRapLAll.UseVisualStyleBackColor = true;
            this.m_btnSelRapLAll.Click += new System.EventHandler(this.m_btnSelRapLAll_Click);
            // 
            // m_btnSelRapRAll
            // 
            resources.ApplyResources(this.m_btnSelRapRAll, "m_btnSelRapRAll");
            this.m_btnSelRapRAll.Name = "m_btnSelRapRAll";
            this.m_btnSelRapRAll.UseVisualStyleBackColor = true;
            this.m_btnSelRapRAll.Click += new System.EventHandler(this.m_btnSelRapRAll_Click);
            // 
            // m_btnSelRapREen
            // 
            resources.ApplyResources(this.m_btnSelRapREen, "m_btnSelRapREen");
            this.m_btnSelRapREen.Name = "m_btnSelRapREen";
            this.m_btnSelRapREen.UseVisualStyleBackColor = true;
            this.m_btnSelRapREen.Click += new System.EventHandler(this.m_btnSelRapREen_Click);
            // 
            // m_lbRapBuitenRol
            // 
            this.m_lbRapBuitenRol.FormattingEnabled = true;
            resources.ApplyResources(this.m_lbRapBuitenRol, "m_lbRapBuitenRol");
            this.m_lbRapBuitenRol.Name = "m_lbRapBuitenRol";
            this.m_lbRapBuitenRol.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_lbRapBuitenRol.DoubleClick += new System.EventHandler(this.m_lbRapBuitenRol_DoubleClick);
            this.m_lbRapBuitenRol.Enter += new System.EventHandler(this.m_lbRapBuitenRol_Enter);
            // 
            // m_lbRapInRol
            // 
            this.m_lbRapInRol.FormattingEnabled = true;
            resources.ApplyResources(this.m_lbRapInRol, "m_lbRapInRol");
            this.m_lbRapInRol.Name = "m_lbRapInRol";
            this.m_lbRapInRol.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_lbRapInRol.DoubleClick += new System.EventHandler(this.m_lbRapInRol_DoubleClick);
            this.m_lbRapInRol.Enter += new System.EventHandler(this.m_lbRapInRol_Enter);
            // 
            // m_btnRolAnnuleer
            // 
            resources.ApplyResources(this.m_btnRolAnnuleer, "m_btnRolAnnuleer");
            this.m_btnRolAnnuleer.Name = "m_btnRolAnnuleer";
            this.m_btnRolAnnuleer.UseVisualStyleBackColor = true;
            this.m_btnRolAnnuleer.Click += new System.EventHandler(this.m_btnRolAnnuleer_Click);
            // 
            // m_btnRolOpslaan
            // 
            resources.ApplyResources(this.m_btnRolOpslaan, "m_btnRolOpslaan");
            this.m_btnRolOpslaan.Name = "m_btnRolOpslaan";
            this.m_btnRolOpslaan.UseVisualStyleBackColor = true;
            this.m_btnRolOpslaan.Click += new System.EventHandler(this.m_btnRolOpslaan_Click);
            // 
            // m_btnNieuw
            // 
            resources.ApplyResources(this.m_btnNieuw, "m_btnNieuw");
            this.m_btnNieuw.Name = "m_btnNieuw";
            this.m_btnNieuw.UseVisualStyleBackColor = true;
            this.m_btnNieuw.Click += new System.EventHandler(this.m_btnNieuw_Click);
            // 
            // m_btnVerwijder
            // 
            resources.ApplyResources(this.m_btnVerwijder, "m_btnVerwijder");
            this.m_btnVerwijder.Name = "m_btnVerwijder";
            this.m_btnVerwijder.UseVisualStyleBackColor = true;
            this.m_btnVerwijder.Click += new System.EventHandler(this.m_btnVerwijder_Click);
            // 
            // m_btnKopieren
            // 
            resources.ApplyResources(this.m_btnKopieren, "m_btnKopieren");
            this.m_btnKopieren.Name = "m_btnKopieren";
            this.m_btnKopieren.UseVisualStyleBackColor = true;
            this.m_btnKopieren.Click += new System.EventHandler(this.m_btnKopieren_Click);
            // 
            // BucAutorisatie
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnKopieren);
            this.Controls.Add(this.m_btnVerwijder);
            this.Controls.Add(this.m_btnNieuw);
            this.Controls.Add(this.m_btnRolOpslaan);
            this.Controls.Add(this.m_btnRolAnnuleer);
            this.Controls.Add(this.m_lbRollen);
            this.Controls.Add(this.m_UCTabControl);
            this.Name = "BucAutorisatie";
            this.Load += new System.EventHandler(this.BucAutorisatie_Load);
            this.m_UCTabControl.ResumeLayout(false);
            this.m_FunctiesTab.ResumeLayout(false);
            this.m_FunctiesTab.PerformLayout();
            this.m_gbFuncties.ResumeLayout(false);
            this.m_gbFuncties.PerformLayout();
            this.m_GebruikersTab.ResumeLayout(false);
            this.m_GebruikersTab.PerformLayout();
            this.m_RapportenTab.ResumeLayout(false);
            this.m_RapportenTab.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
