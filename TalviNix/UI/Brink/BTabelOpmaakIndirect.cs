using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
namespace TalviNix.UI.Brink
{
	/// <summary>
	/// BTabelOpmaakIndirect - beheerklasse voor de gekoppelde tabelopmaak.
	/// Arrangeert het samenspel tussen de tabelopmaak,
	/// het model waarvan deze is afgeleid en de selectie uit dit model.
	/// </summary>
	public class BTabelOpmaakIndirect : IOpmaakUi
	{
		private const int c_IdStandaardOpmaak = -1;
		private const int c_TabelNaamLen = 80;

		/// <summary>
		/// De databaseverbinding waarvan de Brink-tabelopmaak du model afhankelijk zijn;
		/// </summary>
		private BVirtueleOpmaakDb m_OpmaakDatabase;

		/// <summary>
		/// De standaardopmaak als deze niet uit een database opgevraagd is.
		/// </summary>
		private BOpmaakSjabloon m_StandaardSjabloon;

		/// <summary>
		/// Id van het sjabloon dat momenteel gekoppeld is.
		/// </summary>
		private int m_Id;

		/// <summary>
		/// Het tabelmodel.
		/// </summary>
		private BTabelModel m_Model;

		/// <summary>
		/// Lijst van alle opmaaksjablonen van de betreffende tabel
		/// </summary>
		private List<BOpmaakSjabloon> m_Sjablonen;

		/// <summary>
		/// Soort van de betreffende tabel (programmacode)
		/// </summary>
		private string m_TabelSoort;

		/// <summary>
		/// Naam/Code van de betreffende tabel (programmacode)
		/// </summary>
		private string m_TabelNaam;

		/// <summary>
		/// De gekoppelde tabel.
		/// </summary>
		private IROTabel m_Tabel;

		public string _TabelSoort { get { return m_TabelSoort; } set { m_TabelSoort = value; } }
		public string _TabelNaam { get { return m_TabelNaam; } set { m_TabelNaam = value; } }

		public static string _StandaardOpmaakNaam
		{
			get { return BTabelOpmaakUi._StandaardOpmaakNaam; }
		}

		/// <summary>
		/// Eenmalige instantiatie.
		/// </summary>
		/// <param name="opmaakDatabase">De databaseverbinding waarvan de Brink-tabelopmaak du model afhankelijk zijn.</param>
		public BTabelOpmaakIndirect(BVirtueleOpmaakDb opmaakDatabase)
		{
			m_OpmaakDatabase = opmaakDatabase;
			m_TabelNaam = m_TabelSoort = string.Empty;
		}



		/// <summary>
		/// Geeft het sjabloon dat momenteel is gekoppeld als van.
		/// </summary>
		/// <returns>bovengenoemd sjabloon</returns>
		private BOpmaakSjabloon GeefOpmaakSjabloon()
		{
			BOpmaakSjabloon result = null;
			// Positive ids are database templates looked up in the current list; -1 is the
			// in-memory default template; any other value (such as the initial 0) yields null.
			if (m_Id > 0)
			{
				if (m_Sjablonen != null)
				{
					foreach (BOpmaakSjabloon sjabloon in m_Sjablonen)
					{
						if (sjabloon.Id == m_Id)
						{
							result = sjabloon;
							break;
						}
					}
				}
			}
			else if (m_Id == c_IdStandaardOpmaak)
			{
				result = m_StandaardSjabloon;
			}
			return result;
		}

		/// <summary>
		/// Opmaakinformatie van het momenteel gekoppelde sjabloon.
		/// </summary>
		/// <value>De opmaakinformatie van het sjabloon van de tabel.</value>
		public BTabelOpmaak _Opmaak
		{
			get
			{
				BOpmaakSjabloon sjabloon = GeefOpmaakSjabloon();
				return sjabloon != null ? sjabloon.Opmaak : null;
			}
		}

		/// <summary>
		/// Toegang tot het tabelmodel.
		/// </summary>
		public BTabelModel _Model
		{
			get { return m_Model; }
		}

		// Geeft aan of de standaardopmaak gekoppeld is.
		public bool _IsStandaardOpmaak
		{
			get { return m_Id == c_IdStandaardOpmaak; }
		}

		public string _Naam
		{
			get
			{
				BOpmaakSjabloon sjabloon = GeefOpmaakSjabloon();
				return sjabloon != null ? sjabloon.Naam : string.Empty;
			}
		}

		/// <summary>
		/// Geeft de sjabloonbeheermode waarmee de modellen mee beheerd worden.
		/// </summary>
		public BucBeheerModellen.ESjabloonBeheer _SjbMode
		{
			get { return BucBeheerModellen.ESjabloonBeheer.ProgrammaModel; }
		}

		/// <summary>
		/// Tests of een tabelopmaak met de betreffende tabel overeenkomt. M.b.v. het soort (programmacode) en
		/// de naam (dus ook de query-selectie in het model). Restrictie: het eerste deel van de naam
		/// is herkenbaar.
		/// </summary>
		/// <param name="tabel">De te testen tabel.</param>
		/// <returns>True als de tabel in overeenstemming is met het tabelsoort en tabelnaam van de tabelopmaak.</returns>
		public bool BetreftTabel(IROTabel tabel)
		{
			// The name is cut to 80 characters before comparing, matching how it is stored, so two
			// tables whose names share the first 80 characters count as the same table. A match
			// also rebinds m_Tabel.
			bool result = m_TabelSoort == tabel.TabelSoort() && m_TabelNaam == BStatics.SubstringSafe(tabel.TabelNaam(), 0, c_TabelNaamLen);
			if (result)
			{
				m_Tabel = tabel;
			}
			return result;
		}

		/// <summary>
		/// Geeft de opmaaksjablonen die bij de betreffende tabel horen.
		/// </summary>
		/// <param name="verversen">Indien true dan wordt de lijst van opmaaksjablonen eerst ververst.</param>
		/// <returns>Lijst van opmaaksjablonen</returns>
		public IList<BOpmaakSjabloon> GeefTabelOpmaken(bool verversen)
		{
			if (verversen)
			{
				Verversen();
			}
			return m_Sjablonen;
		}

		/// <summary>
		/// Werkt tabelsoort en tabelnaam van de gekoppelde tabel bij als deze verschillen
		/// en zoekt de opmaak met de opgegeven naam.
		/// </summary>
		/// <param name="tabel">De tabel die inhoudelijk het nieuwe tabelsoort en de nieuwe tabelnaam bepaalt.</param>
		/// <param name="opmaakNaam">De naam van de gezochte opmaak.</param>
		/// <param name="verplichtenaam">Indien true dan wordt null geretourneerd als de naam niet gevonden is.</param>
		/// <returns>De gevonden opmaak, de eerste opmaak of de standaardopmaak.</returns>
		public BTabelOpmaak Inlezen(IROTabel tabel, string opmaakNaam, bool verplichtenaam)
		{
			// Computed before the empty-name substitution, so an empty or null name does not count
			// as an explicit request for the default layout and can still fall back to the first
			// template.
			bool voorstandaard = opmaakNaam == _StandaardOpmaakNaam;
			if (string.IsNullOrEmpty(opmaakNaam))
			{
				opmaakNaam = _StandaardOpmaakNaam;
			}
			// Switching to another table clears the cached default template, because it was built
			// for the previous table's columns.
			if (m_Tabel == null || !BetreftTabel(tabel))
			{
				m_TabelSoort = tabel.TabelSoort();
				m_TabelNaam = BStatics.SubstringSafe(tabel.TabelNaam(), 0, c_TabelNaamLen);

				m_StandaardSjabloon = null;

				m_Tabel = tabel;
				Verversen();
			}
			if (m_Sjablonen != null)
			{
				foreach (BOpmaakSjabloon opmaak in m_Sjablonen)
				{
					if (opmaakNaam == opmaak.Naam)
					{
						m_Id = opmaak.Id;
						return opmaak.Opmaak;
					}
				}
			}
			// Fallback order when the name is not found: null if the name is required, else the
			// first template, else the default template.
			if (!voorstandaard)
			{
				if (verplichtenaam)
				{
					return null;
				}
				else
				{
					if (m_Sjablonen != null && m_Sjablonen.Count > 0)
					{
						BOpmaakSjabloon opmaak0 = m_Sjablonen[0];
						m_Id = opmaak0.Id;
						return opmaak0.Opmaak;
					}
				}
			}

			if (m_StandaardSjabloon == null)
			{
				// The default template is built once per table and reused until the table changes;
				// m_Id then becomes its id.
				m_StandaardSjabloon = new BOpmaakSjabloon(opmaakNaam, m_TabelSoort, m_TabelNaam, true);
				m_StandaardSjabloon.Omschrijving = string.Empty;
				BTabelOpmaak opmaak = new BTabelOpmaak(tabel, opmaakNaam);
				m_StandaardSjabloon.Opmaak = opmaak;
			}

			m_Id = m_StandaardSjabloon.Id;

			return m_StandaardSjabloon.Opmaak;
		}

		/// <summary>
		/// Werkt bovenliggende variabelen bij met de mogelijk andere tabelsoort/naam van het opgegeven tabelobject.
		/// Daarna wordt de sneltoets gezocht in de opmaaksjablonen.
		/// Als er geen sjabloon met deze sneltoets is wordt een null geretourneerd.
		/// </summary>
		/// <param name="tabel">De te controleren tabel.</param>
		/// <param name="sneltoetsKey">De sneltoets waarmee gezocht wordt naar een gekoppeld sjabloon.</param>
		/// <returns></returns>
		public BTabelOpmaak Inlezen(IROTabel tabel, Keys sneltoetsKey)
		{
			if (!BetreftTabel(tabel))
			{
				m_TabelSoort = tabel.TabelSoort();
				m_TabelNaam = BStatics.SubstringSafe(tabel.TabelNaam(), 0, c_TabelNaamLen);

				m_StandaardSjabloon = null;

				m_Tabel = tabel;
				Verversen();
			}
			// Maps digit keys D0..D9 to 0..9; every other key falls outside that range and returns
			// null.
			int sneltoets = (int)sneltoetsKey - (int)Keys.D0;
			if (m_Sjablonen != null)
			{
				if (sneltoets >= 0 && sneltoets <= 9)
				{
					foreach (BOpmaakSjabloon opmaak in m_Sjablonen)
					{
						if (opmaak.Sneltoets == sneltoets)
						{
							m_Id = opmaak.Id;
							return opmaak.Opmaak;
						}
					}
				}
			}
			return null;
		}

		public BOpmaakSjabloon KopieerOpmaakSjabloon(bool inclOpmaak)
		{
			BOpmaakSjabloon sjabloon = GeefOpmaakSjabloon();
			return sjabloon != null ? new BOpmaakSjabloon(sjabloon, inclOpmaak) : null;
		}

		/// <summary>
		/// Hernoem een opmaak.
		/// </summary>
		/// <param name="opmaakSjabloon">De op te slaan tabelopmaak.</param>
		/// <param name="naam">De nieuwe naam van de tabelopmaak.</param>
		public bool HernoemOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam)
		{
			// Only templates stored in the database (id > 0) can be renamed.
			if (opmaakSjabloon.Id <= 0)
			{
				return false;
			}

			string oudenaam;

			// Test op dubbele naam
			if (m_Sjablonen != null)
			{
				// Any existing template with the same name blocks the rename, including the
				// template itself when the name is unchanged.
				foreach (BOpmaakSjabloon sjabloon in m_Sjablonen)
				{
					if (sjabloon.Naam == naam)
					{
						return false;
					}
				}
			}

			oudenaam = opmaakSjabloon.Naam;
			// The new name is set before writing; if the write throws, the old name is put back so
			// the object matches the database again.
			opmaakSjabloon.Naam = naam;
			try
			{
				m_OpmaakDatabase.SchrijfSjabloon(opmaakSjabloon, false, false);
			}
			catch (Exception)
			{
				opmaakSjabloon.Naam = oudenaam;
				return false;
			}
			opmaakSjabloon.MutatieVerwerkt();
			return true;
		}

		public void ModelOpslaan(BTabelModel tabelModel, IROTabel tabel)
		{
			m_OpmaakDatabase.SchrijfModel(tabelModel, m_TabelSoort, m_TabelNaam);
			Verversen();
		}

		/// <summary>
		/// Opslaan van toegekend opmaaksjabloon.
		/// </summary>
		/// <param name="wijzigSjabloon">Het op te slaan opmaaksjabloon.</param>
		/// <param name="opslaanAls">Indien true dan is "opslaan als" van toepassing ed.</param>
		public bool Opslaan(BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen)
		{
			return Opslaan(wijzigSjabloon, opslaanAls, ref opgeslagen, false);
		}

		/// <summary>
		/// Opslaan van toegekend opmaaksjabloon.
		/// </summary>
		/// <param name="wijzigSjabloon">Het op te slaan opmaaksjabloon.</param>
		/// <param name="opslaanAls">Indien true dan is "opslaan als" van toepassing ed.</param>
		public bool Opslaan(BOpmaakSjabloon wijzigSjabloon, bool opslaanAls, ref bool opgeslagen, bool overschrijven)
		{
			// A plain save of an unchanged template does nothing and counts as success.
			if (!opslaanAls && wijzigSjabloon._MutatieStatus == BewaarItemMutatieStatus.Origineel)
			{
				return true;
			}

			// Sanity-check
			if (m_Tabel != null)
			{
				// Templates that no longer validate against the bound table are refused with a
				// message before any writing.
				if (!wijzigSjabloon.IsModelSjabloon && wijzigSjabloon.BetreftTabel(m_Tabel))
				{
					if (!wijzigSjabloon.Opmaak._ValideOpmaak)
					{
						wijzigSjabloon.Opmaak.ValideerOpmaak(m_Tabel);
						if (!wijzigSjabloon.Opmaak._ValideOpmaak)
						{
							MessageBox.Show(null, ProjectResources.BRB0279, wijzigSjabloon.Naam);
							return false;
						}
					}
				}
			}

			// A missing name or the default layout name (case-insensitive) forces the save dialog,
			// so the default layout is never stored under its reserved name.
			bool hernoemen = wijzigSjabloon.Naam == null || wijzigSjabloon.Naam.Length == 0
				|| string.Compare(wijzigSjabloon.Naam, _StandaardOpmaakNaam, true) == 0;

			bool result = true;
			using (new BZandloper())
			{
				try
				{
					if (opslaanAls | hernoemen)
					{
						using (BOpmaakOpslaanDlg opslaanDlg = new BOpmaakOpslaanDlg())
						{
							// Laad eerst het settingvenster t.b.v. de gebruiker
							opslaanDlg._Omschrijving = wijzigSjabloon.Omschrijving;
							opslaanDlg._Naam = wijzigSjabloon.Naam;
							opslaanDlg.OpmaakVzl(m_Sjablonen);

							bool settingsOk = false;
							// The dialog is shown again until the user cancels or the write
							// succeeds; a BApplicationException shows its message and repeats the
							// loop.
							do
							{
								string message = null;
								DialogResult dlgResult = opslaanDlg.ShowDialog();
								// Restores the hourglass cursor after the modal dialog, since the
								// surrounding BZandloper scope is still active.
								BZandloper.Herstellen();
								try
								{
									if (dlgResult == DialogResult.Cancel)
									{
										// Bij het bevestigen bij het naamprobleem
										// kan besloten worden het toch NIET op te slaan,
										// dus geen melding meer!
										settingsOk = true;
										result = false;
									}
									else
									{
										wijzigSjabloon.Omschrijving = opslaanDlg._Omschrijving;

										if (wijzigSjabloon.Naam == opslaanDlg._Naam)
										{
											m_Id = m_OpmaakDatabase.SchrijfSjabloon(wijzigSjabloon, false, false);
										}
										else
										{
											wijzigSjabloon.Naam = opslaanDlg._Naam;
											m_Id = m_OpmaakDatabase.SchrijfSjabloon(wijzigSjabloon, opslaanAls, opslaanDlg._Overschrijven);
										}
										opgeslagen = true;
										settingsOk = true;
									}
								}
								catch (BApplicationException e)
								{
									message = e.GeefMelding();
								}
								if (message != null)
								{
									MessageBox.Show(null, message, opslaanDlg._Naam);
								}
							}
							while (!settingsOk);
						}
					}
					else
					{
						m_OpmaakDatabase.SchrijfSjabloon(wijzigSjabloon, false, overschrijven);
						// m_Id is only updated when the write left the template with a database
						// id.
						if (wijzigSjabloon.Id > 0)
						{
							m_Id = wijzigSjabloon.Id;
							opgeslagen = true;
						}
					}
				}
				catch (BApplicationException e)
				{
					string melding = string.Format(opslaanAls ? ProjectResources.BRB0714 : ProjectResources.BRB0715, wijzigSjabloon.Naam);
					BoodschapVenster.GeefInstance().ToonMeldingStrLog(e.Message, System.Diagnostics.TraceLevel.Error);
					result = false;
				}
			}
			// Post-processing depends on opgeslagen, which is passed by ref and may already be
			// true from the caller.
			if (opgeslagen)
			{
				wijzigSjabloon.MutatieVerwerkt();
				Verversen();
			}
			return result;
		}

		/// <summary>
		/// Verwijder een sjabloon
		/// </summary>
		/// <param name="id">De id van het sjabloon</param>
		public void VerwijderOpmaak(int id)
		{
			if (id > 0)
			{
				if (m_Sjablonen != null)
				{
					// Deletion only goes ahead when the id belongs to this table's loaded
					// templates; the list itself is not changed here, so call Verversen to reload
					// it.
					for (int i = m_Sjablonen.Count - 1; i >= 0; i--)
					{
						if (m_Sjablonen[i].Id == id)
						{
							m_OpmaakDatabase.VerwijderSjabloon(id);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Ververs de bovenliggende modellen en sjablonen.
		/// </summary>
		public void Verversen()
		{
			m_Sjablonen = m_OpmaakDatabase.LeesOpmaken(m_TabelSoort, m_TabelNaam);

			// Templates that cannot be made valid for the bound table are dropped from the list;
			// iterating backwards keeps indices correct while removing.
			if (m_Tabel != null && BetreftTabel(m_Tabel))
			{
				for (int i = m_Sjablonen.Count - 1; i >= 0; i--)
				{
					BOpmaakSjabloon sjabloon = m_Sjablonen[i];
					if (sjabloon != null && !sjabloon.IsModelSjabloon)
					{
						BTabelOpmaak opmaak = sjabloon.Opmaak;
						if (!opmaak._ValideOpmaak)
						{
							opmaak.ValideerOpmaak(m_Tabel);
							if (!opmaak._ValideOpmaak)
							{
								m_Sjablonen.RemoveAt(i);
							}
						}
					}
				}
			}
			m_Model = m_OpmaakDatabase._TabelModel;
		}

		/// <summary>
		/// Geeft de opmaakobjecten die gerelateerd zijn aan de opgegeven tabelsoort en naam.
		/// </summary>
		/// <param name="tabelSoort">Het programelement of soortelement van de tabelbron.</param>
		/// <param name="tabelNaam">Het programelement of naamelement van de tabelbron.</param>
		/// <returns>IList die modelTabelsjablonen bevat</returns>
		public IList<BOpmaakSjabloon> GeefTabelOpmaken(string tabelSoort, string tabelNaam)
		{
			m_TabelSoort = tabelSoort;
			m_TabelNaam = tabelNaam;
			// A bound table that no longer matches the new type/name is released, so later
			// validation does not run against the wrong table.
			if (m_Tabel != null)
			{
				if (!BetreftTabel(m_Tabel))
				{
					m_Tabel = null;
				}
			}
			return GeefTabelOpmaken(true);
		}

		/// <summary>
		/// Schrijf alle opmaaksjablonen van een tabel in een XML-bestand weg.
		/// </summary>
		/// <param name="owner">Eigenaar van de bestande dialoogvensters</param>
		/// <param name="xmlnaam">De naam van het weg te schrijven XML-bestand.</param>
		public void ConversieNaarXml(IWin32Window owner, string xmlnaam, System.Collections.ArrayList modellen)
		{
			BOpmaakXml opmaakXml = new BOpmaakXml(this, owner);
			opmaakXml.SchrijfXml(xmlnaam, modellen);
		}

		/// <summary>
		/// Schrijf alle opmaaksjablonen van een tabel in een XML-bestand weg.
		/// </summary>
		/// <param name="owner">Eigenaar van de bestande dialoogvensters</param>
		/// <param name="xmlnaam">De naam van het weg te schrijven XML-bestand.</param>
		public void ConversieNaarXml(IWin32Window owner, string xmlnaam, string tabelsoort, string tabelnaam, List<BOpmaakSjabloon> modellen)
		{
			BOpmaakXml opmaakXml = new BOpmaakXml(this, owner);
			opmaakXml.SchrijfXml(xmlnaam, tabelsoort, tabelnaam, modellen);
		}

		/// <summary>
		/// Lees XML-bestand en schrijf opmaaksjablonen weg in de database.
		/// </summary>
		/// <param name="owner">Eigenaar van de bestande dialoogvensters</param>
		/// <param name="xmlnaam">De naam van het in te lezen XML-bestand.</param>
		public void ConversieVanXml(IWin32Window owner, string xmlnaam)
		{
			BOpmaakXml opmaakXml = new BOpmaakXml(this, owner);
			opmaakXml.LeesXml(xmlnaam);
		}
	}
}
