/*
 * Event handlers for a partial budget dialog that edits the budget's general data: raw info
 * fields, cover and registration texts, the new-build and maintenance cost files, MJOB and reserve
 * parameters, VAT rates, gross area and volume, and user data items. Most handlers copy a
 * control's value into m_Begroting or into one of the two BBrinkKostenbestandEigenschappen fields,
 * then persist it through BewaarAlgVeld with a key constant. Many of them first check m_LoadDone,
 * so values pushed into controls while the dialog loads are not written back. The cover and
 * registration pages are built lazily on the first button click and hung under the RAW tree node,
 * after which ActiveerCategorie shows them.
 */
using System;
using System.Windows.Forms;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;

using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Win.UltraWinSpellChecker;
using TalviNix.Verbindingen;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
	public partial class BBegrotingAlgemeneGegevensDlg : BDialog
	{
        #region Eventhandlers
        /// <summary>
        /// Shared Leave handler for the raw info controls: the control's string Tag picks the
        /// ERawGegeven field to update, and a tag with no matching case writes nothing.
        /// </summary>
        void m_RawGegeven_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            MaskedTextBox mktb = sender as MaskedTextBox;
            DateTimePicker dtp = sender as DateTimePicker;
			// A TextBox only counts when Modified, so leaving an unedited box writes nothing;
			// masked text boxes and date pickers have no such check and always go on.
			if ((tb != null && tb.Modified) || mktb != null || dtp != null)
			{
				Control enabled = (Control)sender;
				if (enabled.Tag != null)
				{
					if (enabled.Tag is string)
					{
						string cod = (string)enabled.Tag;
						BRawInfo rawinfo = m_Begroting._RawInfo;
						// -1 is a sentinel for "tag not matched"; the cast is allowed because an
						// enum variable can hold any value of its underlying type.
						BRawInfo.ERawGegeven rawenum = (BRawInfo.ERawGegeven)(-1);
						switch (cod)
						{
							case "RAWGEDAANTE":			rawenum = BRawInfo.ERawGegeven.ingedientTe;				break;
							case "RAWGEDAANDATUM":		rawenum = BRawInfo.ERawGegeven.ingedientOp;				break;
							case "RAWINSCHRIJVER1":		rawenum = BRawInfo.ERawGegeven.ingeschrevenTe;			break;
							case "RAWINSCHRIJVER2":		rawenum = BRawInfo.ERawGegeven.ingeschreventeHandenVan;	break;
							case "RAWINSCHRIJVER3":		rawenum = BRawInfo.ERawGegeven.ingeschrevenPlaats;		break;
							case "RAWINSCHRIJVER4":		rawenum = BRawInfo.ERawGegeven.ingeschrevenAdres;		break;
							case "BESTEKSNUMMER":		rawenum = BRawInfo.ERawGegeven.bestekNummer;			break;
							case "BESTEKOMSCHRIJVING":	rawenum = BRawInfo.ERawGegeven.bestekOmschrijving;		break;
							case "CONTRACTDATUMGEW":	rawenum = BRawInfo.ERawGegeven.contractDatumGewijzigd;	break;
							case "CONTRACTDATUM":		rawenum = BRawInfo.ERawGegeven.contractDatum;			break;
							case "REGISTRATIEDATUM":	rawenum = BRawInfo.ERawGegeven.registratieDatumMut;		break;
							case "CONTRACTVORM":		rawenum = BRawInfo.ERawGegeven.contractVorm;			break;
							case "JAARVERSIE":			rawenum = BRawInfo.ERawGegeven.jaarVersie;				break;
							case "RELEASEVERSIE":		rawenum = BRawInfo.ERawGegeven.releaseVersie;			break;
							case "REGISTRATIENUMMER":	
								rawenum = BRawInfo.ERawGegeven.registratieNummer;
                                // A registration number shorter than 5 characters after trimming
                                // only shows a message; the break follows and the value is still
                                // passed on below.
                                if (enabled.Text.Trim().Length < 5)
                                {
                                    MessageBox.Show(ProjectResources.TRA0150122109);
                                }
                                break;
                            case "CODELICENTIEHOUDER":	rawenum = BRawInfo.ERawGegeven.codeLicentieHouder;		break;
							case "OVKNUMMER":			rawenum = BRawInfo.ERawGegeven.ovkNummer;				break;
						}
						if (rawenum != (BRawInfo.ERawGegeven)(-1))
						{
							// Date pickers are stored as yyyy-MM-dd rather than their display
							// text, so the stored string does not depend on the picker's format.
							string toonbaarWaarde = enabled.Text;
							if (dtp != null)
							{
								toonbaarWaarde = dtp.Value.ToString("yyyy-MM-dd");
							}
							// The currently stored value is passed as orgWaarde next to the new
							// one to WijzigRawGegeven.
							string orgWaarde = rawinfo.RawStringGegeven(rawenum);
							WijzigRawGegeven(rawenum, toonbaarWaarde, orgWaarde);
							if (tb != null)
							{
								// Clearing Modified means the next Leave without a new edit skips
								// the write.
								tb.Modified = false;
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Always targets ingedientOp and, unlike the Leave handler, passes the picker's display
        /// Text instead of a yyyy-MM-dd string.
        /// </summary>
        void m_dtpRawDatum_ValueChanged(object sender, EventArgs e)
		{
			BRawInfo.ERawGegeven rawenum = BRawInfo.ERawGegeven.ingedientOp;

            DateTimePicker dtp = sender as DateTimePicker;
			if (dtp != null)
			{
				string toonbaarWaarde = dtp.Text;
				string orgWaarde = m_Begroting._RawInfo.RawStringGegeven(rawenum);
				WijzigRawGegeven(rawenum, toonbaarWaarde, orgWaarde);
			}
		}

		/// <summary>
		/// The first click builds the tree node and the user control; later clicks find
		/// m_ucRawVoorblad set and only activate the category. If no RAW node exists, the method
		/// returns without activating anything.
		/// </summary>
		private void m_btnRawVoorblad_Click(object sender, EventArgs e)
		{
			if (m_ucRawVoorblad == null)
			{
				UltraTreeNode projectRoot = ZoekNode((int)ECategorie.RAW);
				if (projectRoot == null)
				{
					return;
				}
				UltraTreeNode voorblad = projectRoot.Nodes.Add();
				// The category number in Tag is what node lookups such as ZoekNode match against.
				voorblad.Tag = (int)ECategorie.RAWVoorblad;
				voorblad.Text = ProjectResources.TRA015012211;
				projectRoot.ExpandAll();

				TextBox txb = new TextBox();
				txb.Multiline = true;
				txb.Dock = DockStyle.Fill;
				txb.Text = m_Begroting._RawVoorblad;
				// Reset after loading the stored text, so the Leave handler does not write back
				// text the user never edited.
				txb.Modified = false;
				txb.Leave += new EventHandler(tbVoorblad_Leave);

				m_ucRawVoorblad = new UserControl();
				m_ucRawVoorblad.Controls.Add(txb);

				UserControlInstellen(m_ucRawVoorblad, ECategorie.RAWVoorblad);
			}
			ActiveerCategorie((int)ECategorie.RAWVoorblad, true);
		}

		/// <summary>
		/// Same lazy pattern as the cover page, with its own field, tree node, source text and
		/// Leave handler.
		/// </summary>
		private void m_btnRawInschrijfbiljet_Click(object sender, EventArgs e)
		{
			if (m_ucRawInschrijfbiljet == null)
			{
				UltraTreeNode projectRoot = ZoekNode((int)ECategorie.RAW);
				if (projectRoot == null)
				{
					return;
				}
				UltraTreeNode inschrijfbiljet = projectRoot.Nodes.Add();
				inschrijfbiljet.Tag = (int)ECategorie.RAWInschrijfbiljet;
				inschrijfbiljet.Text = ProjectResources.TRA015012212;
				projectRoot.ExpandAll();

				TextBox txb = new TextBox();
				txb.Multiline = true;
				txb.Dock = DockStyle.Fill;
				txb.Text = m_Begroting._RawInschrijfBiljet;
				txb.Modified = false;
				txb.Leave += new EventHandler(tbInschrijf_Leave);

				m_ucRawInschrijfbiljet = new UserControl();
				m_ucRawInschrijfbiljet.Controls.Add(txb);

				UserControlInstellen(m_ucRawInschrijfbiljet, ECategorie.RAWInschrijfbiljet);
			}
			ActiveerCategorie((int)ECategorie.RAWInschrijfbiljet, true);
		}

        /// <summary>
        /// Hooked only to the cover page TextBox built above; the text goes to WijzigRawVoorblad
        /// only when the user has edited it.
        /// </summary>
        private void tbVoorblad_Leave(object sender, EventArgs e)
		{
            TextBox tb = sender as TextBox;
			if (tb.Modified)
			{
				WijzigRawVoorblad(tb.Text);
			}
		}

        /// <summary>
        /// Hooked only to the registration form TextBox; edited text goes to
        /// WijzigRawInschrijfbiljet.
        /// </summary>
        private void tbInschrijf_Leave(object sender, EventArgs e)
		{
            TextBox tb = sender as TextBox;
			if (tb.Modified)
			{
				WijzigRawInschrijfbiljet(tb.Text);
			}
		}

        private void m_btnKostendatabaseNieuwbouw_Click(object sender, EventArgs e)
        {
            try
            {
                // If KiesKostenbestand throws, the assignment never happens and the field keeps
                // its previous object; the exception is logged and shown.
                m_KostenbestandEigenschappenNieuwbouw = KiesKostenbestand(m_KostenbestandEigenschappenNieuwbouw, true);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
        }

		private void m_btnKostendatabaseOnderhoud_Click(object sender, EventArgs e)
		{
            try
            {
                // Only _Identificatie of the chosen object survives; the object is rebuilt below
                // with the budget's current maintenance parameters and a year.
                BBrinkKostenbestandEigenschappen newKostenbestandEigenschappenOnderhoud = KiesKostenbestand(m_KostenbestandEigenschappenOnderhoud, false);
                DateTime vandaag;
                // The year comes from _Dtm_Toonbaar when it parses as a date; otherwise the
                // current date's year is used.
                if (!DateTime.TryParse(m_Begroting._Dtm_Toonbaar, out vandaag))
                {
                    vandaag = DateTime.Now;
                }

                m_KostenbestandEigenschappenOnderhoud =
                    new BBrinkKostenbestandEigenschappen(
                        newKostenbestandEigenschappenOnderhoud._Identificatie,
                        m_Begroting._KostenbestandOnderhoudParameters,
                        vandaag.Year);
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                _client.ToonMenuExceptionMelding(sender, ex);
            }
		}

		private void m_cbxKbGebruiktProductieFactoren_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unlike the latest-version handler, this one has no m_LoadDone check, so it also
			// saves when the box is set during loading.
			m_KostenbestandEigenschappenNieuwbouw._ProductieFactorenToepassen = m_cbxNKbGebruiktProductieFactoren.Checked;
			BewaarAlgVeld(c_kostenbestandNieuwbouw, m_KostenbestandEigenschappenNieuwbouw._Identificatie);
		}

		private void m_cbxKbGebruiktLaatsteVersie_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!m_LoadDone)
			{
				return;
			}

			// One handler serves both the new-build and maintenance checkboxes; the sender decides
			// which properties object and key are saved.
			if (sender == m_cbxNKbGebruiktLaatsteVersie)
			{
				m_KostenbestandEigenschappenNieuwbouw._AltijdLaatsteVersie = m_cbxNKbGebruiktLaatsteVersie.Checked;
				BewaarAlgVeld(c_kostenbestandNieuwbouw, m_KostenbestandEigenschappenNieuwbouw._Identificatie);
			}
			else if (sender == m_cbxOKbGebruiktLaatsteVersie)
			{
				m_KostenbestandEigenschappenOnderhoud._AltijdLaatsteVersie = m_cbxOKbGebruiktLaatsteVersie.Checked;
				BewaarAlgVeld(c_kostenbestandOnderhoud, m_KostenbestandEigenschappenOnderhoud._Identificatie);
				// With always-latest on, the budget's maintenance cost file properties are
				// replaced by whatever GeefTeGebruikenKostenBestand returns for the current
				// properties.
				if (m_KostenbestandEigenschappenOnderhoud._AltijdLaatsteVersie)
				{
					m_Begroting._BrinkKostenbestandEigenschappenOnderhoud =
						m_TradRefChild.GeefTeGebruikenKostenBestand(m_KostenbestandEigenschappenOnderhoud);
				}
			}
		}

		private void m_cbxKbEltOpNiveau_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The zero-based index becomes a one-based level: the first item gives level 1, and no
			// selection (-1) gives 0.
			m_KostenbestandEigenschappenNieuwbouw._ElementenNiveau = m_cbxNKbEltOpNiveau.SelectedIndex + 1;
			BewaarAlgVeld(c_kostenbestandNieuwbouw, m_KostenbestandEigenschappenNieuwbouw._Identificatie);
		}
		
		private void m_cbxKbActOpNiveau_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_KostenbestandEigenschappenNieuwbouw._ActiviteitenNiveau = m_cbxNKbActOpNiveau.SelectedIndex + 1;
			BewaarAlgVeld(c_kostenbestandNieuwbouw, m_KostenbestandEigenschappenNieuwbouw._Identificatie);
		}

		private void m_btnOntkoppelKostenbestand_Click(object sender, System.EventArgs e)
		{
			// Unlinking new-build makes an empty-identified properties object and copies its id to
			// the budget; unlinking maintenance goes through WijzigKostenbestand and then rebuilds
			// from the budget's values with the current year.
			if (sender == m_btnNOntkoppelKostenbestand)
			{
				m_KostenbestandEigenschappenNieuwbouw = new BBrinkKostenbestandEigenschappen(string.Empty);
				m_Begroting._KostenbestandEigenschappenNieuwbouw = m_KostenbestandEigenschappenNieuwbouw._Identificatie;
				ZetKostenbestand(m_KostenbestandEigenschappenNieuwbouw, true);
			}
			else if (sender == m_btnOOntkoppelKostenbestand)
			{
				m_Begroting.WijzigKostenbestand(string.Empty, false);
				m_KostenbestandEigenschappenOnderhoud = new BBrinkKostenbestandEigenschappen(m_Begroting._KostenbestandEigenschappenOnderhoud, m_Begroting._KostenbestandOnderhoudParameters, DateTime.Now.Year);
				ZetKostenbestand(m_KostenbestandEigenschappenOnderhoud, false);
			}
		}

		private void m_MJOBActiefBerekenen_CheckedChanged(object sender, System.EventArgs e)
		{
			m_KostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = m_MJOBActiefBerekenen.Checked;
			// Every MJOB and reserve setting is saved under c_kostenbestandMJOB with _Onderhoud as
			// the value.
			BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
		}

		private void m_cbxOPeriode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The year list is rebuilt even during loading; only the title refresh waits for
			// m_LoadDone.
			ZetMJOBJaren();

			if (m_LoadDone)
			{
				m_TradRefChild.ToonTitel();
			}
		}

		private void m_cbxOMJOBJaar_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_KostenbestandEigenschappenOnderhoud == null)
			{
				return;
			}

			// Defaults to 1 when nothing is selected; if the item text does not parse,
			// int.TryParse sets jaar to 0.
			int jaar = 1;
			if (m_cbxOMJOBJaar.SelectedItem != null)
			{
				int.TryParse(m_cbxOMJOBJaar.SelectedItem.ToString(), out jaar);
			}
			m_KostenbestandEigenschappenOnderhoud._MJOBJaar = jaar;
			BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
		}

		private void m_udMJOBOpleverJaar_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the delivery year strictly below the end of exploitation, e.g. with an end of
			// 30, 29 is stored and 30 is rejected by putting back the stored delivery year.
			if ((int)m_udMJOBOpleverJaar.Value < (int)m_udMJOBEindeExploitatie.Value)
			{
				m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar = (int)m_udMJOBOpleverJaar.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
			else
			{
				m_udMJOBOpleverJaar.Value = m_KostenbestandEigenschappenOnderhoud._MJOBOpleverJaar;
			}
		}

		private void m_udMJOBEindeExploitatie_ValueChanged(object sender, System.EventArgs e)
		{
			if ((int)m_udMJOBEindeExploitatie.Value > (int)m_udMJOBOpleverJaar.Value)
			{
				m_KostenbestandEigenschappenOnderhoud._MJOBEindeExploitatie = (int)m_udMJOBEindeExploitatie.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
				// Capping the delivery spinner one below the new end stops it from reaching or
				// passing the end year.
				m_udMJOBOpleverJaar.MaxValue = ((int)m_udMJOBEindeExploitatie.Value) - 1;
			}
			else
			{
				m_udMJOBEindeExploitatie.Value = m_KostenbestandEigenschappenOnderhoud._MJOBEindeExploitatie;
			}
		}

		private void m_ptbMJOBIndex_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				// An empty field (DBNull) is stored as 0.0; otherwise Value is unboxed as a
				// double.
				m_KostenbestandEigenschappenOnderhoud._MJOBIndex = m_ptbMJOBIndex.Value == DBNull.Value ? 0.0 : (double)m_ptbMJOBIndex.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_ptbMJOBOpslagen_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._MJOBOpslagen = m_ptbMJOBOpslagen.Value == DBNull.Value ? 0.0 : (double)m_ptbMJOBOpslagen.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_ptbReserveringIndex_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ReserveringIndex = m_ptbReserveringIndex.Value == DBNull.Value ? 0.0 : (double)m_ptbReserveringIndex.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_dtbReserveringStartSaldo_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ReserveringStartSaldo = m_dtbReserveringStartSaldo.Value == DBNull.Value ? 0.0 : (double)m_dtbReserveringStartSaldo.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_dtbReserveringEindSaldo_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ReserveringEindSaldo = m_dtbReserveringEindSaldo.Value == DBNull.Value ? 0.0 : (double)m_dtbReserveringEindSaldo.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_ptbReserveringDebetRente_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ReserveringDebetRente = m_ptbReserveringDebetRente.Value == DBNull.Value ? 0.0 : (double)m_ptbReserveringDebetRente.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_ptbReserveringCreditRente_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ReserveringCreditRente = m_ptbReserveringCreditRente.Value == DBNull.Value ? 0.0 : (double)m_ptbReserveringCreditRente.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_ptbReserveringPrognoseBtw_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ReserveringPrognoseBtw = m_ptbReserveringPrognoseBtw.Value == DBNull.Value ? 0.0 : (double)m_ptbReserveringPrognoseBtw.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_udContanteWaardeJaar_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				// Besides saving, the present-value year also refreshes the title via ToonTitel.
				m_KostenbestandEigenschappenOnderhoud._ContanteWaardeJaar = (int)m_udContanteWaardeJaar.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
				m_TradRefChild.ToonTitel();
			}
		}

		private void m_ptbContanteWaardeKapitaalRente_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ContanteWaardeKapitaalRente = m_ptbContanteWaardeKapitaalRente.Value == DBNull.Value ? 0.0 : (double)m_ptbContanteWaardeKapitaalRente.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}

		private void m_ptbContanteWaardePrognoseBTW_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_LoadDone)
			{
				m_KostenbestandEigenschappenOnderhoud._ContanteWaardePrognoseBTW = m_ptbContanteWaardePrognoseBTW.Value == DBNull.Value ? 0.0 : (double)m_ptbContanteWaardePrognoseBTW.Value;
				BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
			}
		}
		#endregion

		#region Kostenbestanden
		/// <summary>
		/// Returns the same reference it received; any change to it has to come from
		/// GeefKostenBestandEigenschappen, and ZetKostenbestand runs only when that call returns
		/// true. If CheckOnderhoudsmodulesDK fails, nothing is asked and the argument comes back
		/// unchanged.
		/// </summary>
		private BBrinkKostenbestandEigenschappen KiesKostenbestand(BBrinkKostenbestandEigenschappen kbEigenschappen, bool tabNieuwbouw)
		{
            if (!_checkOnderhoudsModulesDK.CheckOnderhoudsmodulesDK()) { return kbEigenschappen; }

            if (_roepServiceAan.GeefKostenBestandEigenschappen(kbEigenschappen, m_Begroting._VltAanduiding, tabNieuwbouw))
			{
				ZetKostenbestand(kbEigenschappen, tabNieuwbouw);
			}
			return kbEigenschappen;
		}

		/// <summary>
		/// Saves the chosen period and refills the year list with the divisors of the period from 1
		/// to 50, e.g. period 12 gives 1, 2, 3, 4, 6 and 12, and period 60 gives the divisors up to
		/// 30. A period of 0 fills all 50 values.
		/// </summary>
		private void ZetMJOBJaren()
		{
			int jaar = 1;
			if (m_cbxOPeriode.SelectedItem != null)
			{
				if (m_cbxOMJOBJaar.SelectedItem != null)
				{
					// The old year is read before Items.Clear below, because clearing the list
					// drops the selection.
					int.TryParse(m_cbxOMJOBJaar.SelectedItem.ToString(), out jaar);
				}

				int geselecteerdeperiode;
                if (int.TryParse(m_cbxOPeriode.SelectedItem.ToString(), out geselecteerdeperiode))
                {
					if (m_KostenbestandEigenschappenOnderhoud != null)
					{
						m_KostenbestandEigenschappenOnderhoud._MJOBPeriode = geselecteerdeperiode;
						BewaarAlgVeld(c_kostenbestandMJOB, m_KostenbestandEigenschappenOnderhoud._Onderhoud);
					}
					m_cbxOMJOBJaar.Items.Clear();
					for (int i = 1; i <= 50; i++)
					{
						if ((geselecteerdeperiode % i) == 0)
						{
							m_cbxOMJOBJaar.Items.Add(new ValueListItem(i));
						}
					}
					if (m_LoadDone)
					{
						// After loading, an old year above the new period selects the largest
						// divisor, e.g. year 6 with period 4 selects 4; otherwise the first item,
						// year 1, is selected.
						if (jaar > geselecteerdeperiode)
						{
							m_cbxOMJOBJaar.SelectedIndex = m_cbxOMJOBJaar.Items.Count - 1;
						}
						else
						{
							m_cbxOMJOBJaar.SelectedIndex = 0;
						}
					}
				}
			}
		}
		#endregion
		#region BTW

		private void m_nudBtwHoog_ValueChanged(object sender, System.EventArgs e)
		{
			// Written on every change without comparing, unlike the low rate below; both mark the
			// budget changed and tell _Bbd its sheet changed.
			m_Begroting._BtwHoog = (double)m_nudBtwHoog.Value;
			((IOpdrachtBeheerder)m_Begroting).GewijzigdGeenOpdracht();
			m_Begroting._Bbd.BgrBladGewijzigd();
		}

		private void m_nudBtwLaag_ValueChanged(object sender, System.EventArgs e)
		{
			// Comparing first avoids marking the budget changed when the spinner is set to the
			// value it already has.
			if (m_Begroting._BtwLaag != (double)m_nudBtwLaag.Value)
			{
				m_Begroting._BtwLaag = (double)m_nudBtwLaag.Value;
				((IOpdrachtBeheerder)m_Begroting).GewijzigdGeenOpdracht();
				m_Begroting._Bbd.BgrBladGewijzigd();
			}
		}
		#endregion

        #region gegevens
		private void m_dtbBrutoVloerOppervlak_Leave(object sender, EventArgs e)
		{
			// An empty field counts as 0.0, and the budget is only marked changed when the value
			// actually differs.
			double nieuweWaarde = m_dtbBrutoVloerOppervlak.Value == DBNull.Value ? 0.0 : (double)m_dtbBrutoVloerOppervlak.Value;
			if (m_Begroting._BrutoVloerOppervlak != nieuweWaarde)
			{
				m_Begroting._BrutoVloerOppervlak = nieuweWaarde;
				((IOpdrachtBeheerder)m_Begroting).GewijzigdGeenOpdracht();
			}
		}

		private void m_dtbBrutoGebouwInhoud_Leave(object sender, EventArgs e)
		{
			double nieuweWaarde = m_dtbBrutoGebouwInhoud.Value == DBNull.Value ? 0.0 : (double)m_dtbBrutoGebouwInhoud.Value;
			if (m_Begroting._BrutoGebouwInhoud != nieuweWaarde)
			{
				m_Begroting._BrutoGebouwInhoud = nieuweWaarde;
				((IOpdrachtBeheerder)m_Begroting).GewijzigdGeenOpdracht();
			}
		}

		/// <summary>
		/// The add dialog gets CheckGegevenNaam to check the name; the new item takes the current
		/// category's name. A null command means nothing was added; otherwise a control is built
		/// only when no item with that name is already visible in the category.
		/// </summary>
		private void m_btnGgvToevoegen_Click(object sender, EventArgs e)
		{
			using (BBgrGegevenToevoegenDlg dlg = new BBgrGegevenToevoegenDlg(CheckGegevenNaam, string.Empty))
			{
				if (DialogResult.OK == dlg.ShowDialog(this))
				{
					BGebruikersGegeven ggv = dlg._Gegeven;
					ggv._Cat = GeefCategorieNaam(m_CategorieIndex);

					BOpdracht opdracht = m_Begroting.ToevoegenGebruikersGegeven(ggv);
					if (opdracht != null)
					{
						opdracht.SetView(m_ViewNr);

						UserControl ucVoeg = GeefUserControl(m_CategorieIndex);
						if (ucVoeg != null)
						{
							if (GegevenZichtbaar(ucVoeg, ggv._Nme, true) == false)
							{
								MaakGegeven(ucVoeg, m_CategorieIndex, ggv);
								EnableDisableButtons(true);
							}
						}
					}
				}
			}
		}

		private void m_btnGgvVerwijderen_Click(object sender, EventArgs e)
		{
			// Needs a selected item tag, a budget and a matching user data item; any missing one
			// ends the handler silently.
			if (m_Tag == null)
			{
				return;
			}
			if (m_Begroting == null)
			{
				return;
			}
			BGebruikersGegeven ggv = m_Ggv.GeefGebruikersGegeven(m_Tag);
			if (ggv == null)
			{
				return;
			}

			string msg = string.Format(ProjectResources.TRA015012213, ggv._Nme);
			string msgTitel = string.Format(ProjectResources.TRA015012215, ggv._Cat);
			if (DialogResult.Yes != MessageBox.Show(this, msg, msgTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
			{
				return;
			}
			// A null command means the removal did not happen, so the view is left untouched.
			BOpdracht opdracht = m_Begroting.VerwijderenGebruikersGegeven(ggv);
			if (opdracht == null)
			{
				return;
			}
			opdracht.SetView(m_ViewNr);

			UserControl ucVoeg = GeefUserControl(m_CategorieIndex);
			if (ucVoeg != null)
			{
				// After hiding the removed item, the remaining items are shifted and the active
				// selection is cleared, because the removed item can no longer be the active one.
				GegevenZichtbaar(ucVoeg, ggv._Nme, false);
				GegevensOpschuiven(ucVoeg, ggv);
				ActiefGgvInstellen(null);
			}
		}
		#endregion
	}
}
