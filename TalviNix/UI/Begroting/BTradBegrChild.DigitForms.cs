#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

#endregion

namespace TalviNix.UI.Begroting
{
	/// <summary>
	/// Default form for <see cref="BTradBegrChild"/> MDI child
	/// </summary>
	public partial class BTradBegrChild : BTradRefChild, IReserveKopie
	{
		/// <summary>
		/// Lees de digitverwerking
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="dea"></param>
		/// <param name="kolIndex"></param>
		/// <param name="rijIndex"></param>
		private void DigitVerwerkWaarde(BGrafischObject sender, BDigiEventArgs dea, int kolIndex, int rijIndex)
		{
			try
			{
				if (!sender._AantalClosed)
				{
					// eerst dan de waarde van de grafische objecten in de regel plakken
					// altijd voortplanten hoeveelheid naar de velden in de stu-grid
					// Hoeveelheid

					//eerst weer het datamodule en bestanden ompakken
					var begroting = this._BegrotingUi._Begroting;
					IMetingDb model = m_BegrotingUi._BegrotingDb._MetingDb;
					var koppelingen = model._Metingen.Koppelingen;
					var verwijderdeKoppelingen = model._Metingen.VerwijderdeKoppelingen;
					var verwijderdeMetingen = model._Metingen.VerwijderdeMetingen;
					BucDigitObjectDlgte digitObjectDlgte = null;
					if (BForm._client._DigitizerForm != null)
					{
						digitObjectDlgte = BForm._client._DigitizerForm._BucDigitObjectDlgte;
					}

					if (this._ActieveUserControl is BucBegrMeetstaat meetstaatUC && _UcMeetstaat?.Meetstaat != null)
					{
						BMeetstaat meetstaat = _UcMeetstaat.Meetstaat; // is de meetstaatUc.Meetstaat de goede ?? = is een andere van _Begroting het geval?
						var gegevensDetailGrid = _UcMeetstaat.GegGrid as BucBegrMeetstaatGrid;
						// An index of -1 from the caller means the grid's active row or column is
						// used instead.
						int rijIndexMeetstaat = rijIndex == -1 ? gegevensDetailGrid.BGetActiveRowIndex() : rijIndex;
						int kolIndexMeetstaat = kolIndex == -1 ? gegevensDetailGrid.BGetActiveColumnIndex() : kolIndex;
						BOpmaakKolom kolom = _UcMeetstaat.OpmaakUi._Opmaak.GeefKolom(kolIndexMeetstaat);
						int kolomId = kolom._TabelKolomNr;

						//Moet hier kunnen,b.v. meter gbg op specif regel plotten
						_ComplMetingVisible = false;
						// The complementary measurement tool is disabled first and only enabled
						// again for the Meter commands, and only when BaseTerm._sComplMetOK is
						// set.
						if (gegevensDetailGrid.ComplMeting != null)
						{
							gegevensDetailGrid.ComplMeting.SharedProps.Enabled = false;
							if (BaseTerm._sComplMetOK)
							{
								switch (dea._OrgCommand)
								{
									case EDigiCommand.MeterGBG:
									case EDigiCommand.MeterGGG:
									case EDigiCommand.MeterDBG:
									case EDigiCommand.MeterDGG:
									case EDigiCommand.MeterCBG:
									case EDigiCommand.MeterCGG:
										gegevensDetailGrid.ComplMeting.SharedProps.Enabled = true;
										_ComplMetingVisible = true;
										break;

									default:
										break;
								}
							}
						}

						// The checks run in this order: the column must be editable, then the
						// column must be DoubleMetEenheid, then the line must not be a summing or
						// comment line. Each failure shows a warning and changes nothing.
						if (!((IFCTabel)_UcMeetstaat.Meetstaat).KolomWijzigbaar(kolomId))
						{
							// actie niet toegestaan
							string msg = ProjectResources.TRC24;
							string caption = ProjectResources.TRD0001;
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							MessageBox.Show(msg, caption, buttons, MessageBoxIcon.Warning);
							return;
						}
						else if (kolom._Datatype._Datatype != EDatatype.Double )
						{
							// er kan in deze kolom niet digitaal gemeten worden
							string cap = ProjectResources.TRD0001;
							MessageBox.Show(ProjectResources.TRC25, cap);
							return;
						}
						var rel = meetstaat.GeefRegel(rijIndexMeetstaat, false);
						// A summing line is only refused when the column itself sums. A column
						// whose _Optellen is Niet can still be digitized on that line.
						if (rel._OptelRegel)
						{
							// op optelkolom mag niet gedigitaliseerd worden
							var bgk = _UcMeetstaat.Meetstaat._Model.GeefKolom(kolom._Naam) as BMeetstaatGetalKolom;
							if (bgk != null && bgk._Optellen != BMeetstaatGetalKolom.EOptellen.NietOptellen)
							{
								// er kan in deze kolom niet digitaal gemeten worden
								string msg = ProjectResources.TRC3;
								string caption = ProjectResources.TRD0001;
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								MessageBox.Show(msg, caption, buttons, MessageBoxIcon.Warning);
								return;
							}
						}
						else if (rel._IsCommentaar)
						{
							//er kan in deze regel niet digitaal gemeten worden
							string msg = ProjectResources.TRC4;
							string caption = ProjectResources.TRD0001;
							MessageBoxButtons buttons = MessageBoxButtons.OK;
							MessageBox.Show(msg, caption, buttons, MessageBoxIcon.Warning);
							return;
						}
						// opdrachten groeperen.

						begroting._OpdrachtVzl.GroepeerOpdrachten();
						BGrafischObject go = sender;
						var metingRegelSoort = EMetingRegelSoort.Meetstaat;
						int rglId = meetstaat._Id;
						// situatiecode veroorzaakt problemen bij koppelingen met gotype pm
						int mgoId = go._GrafischObjectId;
						//metigRegelSoort bepalend voor de beslissing,op directe koppeling te rekenen!!
						bool ToestaanDirecteKoppeling = true;
						// With NieuweWaarde the measured value replaces the field, so no direct
						// coupling to an existing object is requested.
						if (dea._RekenActie == ERekenActie.NieuweWaarde) ToestaanDirecteKoppeling = false;

						//Gele en Groene kolommen worden hier niet gekoppeld, alleen het stuk met de actie van de commando,
						//Het rekenen zelf gaat binnen verderop
						if (!dea._IsComplementair)
						{
							// An id of 0 means the measurement sheet line has no id yet. It gets
							// one here because the coupling lookup and the new coupling below are
							// keyed on rel._Id.
							if (rel._Id == 0)
							{
								//maak een regelidagain(in ISMStandaarts bij vrijype)
								rel._Id = meetstaat.MaakRegelId();
							}
							int rglAgainId = rel._Id;
							//geeft bij gotype=pm een nieuwe koppeling terug, bij overige null
							BMetingKoppeling koppeling = model.GeefMetingKoppeling(metingRegelSoort, rglId, rglAgainId, kolomId, mgoId, ToestaanDirecteKoppeling);
							bool koppelingNieuw = false;
							// A new coupling is made when the model returns none, or when it
							// returns one for a different graphic object while direct coupling is
							// allowed. Direct coupling is allowed for every action except
							// NieuweWaarde.
							if (koppeling == null || (koppeling != null && koppeling._MgoId != mgoId && ToestaanDirecteKoppeling))
							{
								koppelingNieuw = true;
								koppeling = new BMetingKoppeling(metingRegelSoort, rglId, mgoId, rglAgainId, kolomId);
							}

							// The && stops early, so the check against existing couplings only
							// runs for a new coupling. A reused coupling never adds the object to
							// the measurement list.
							bool voegDigObjToeMetingenLijst = koppelingNieuw && DigitMoetGOToevoegenMtst(rel._Meting, dea, sender, koppelingen, rglAgainId, kolomId);

							bool herrekenen = dea._RekenActie == ERekenActie.NieuweWaarde;
							meetstaat.MetingHoeveelheid(sender, verwijderdeMetingen, rijIndexMeetstaat,
							                            digitObjectDlgte, voegDigObjToeMetingenLijst,
							                            ref koppeling, herrekenen);
							BDigitizerForm.MetingKoppelingInstellen(koppeling);
							begroting.MetingKoppeling(koppelingen, verwijderdeKoppelingen, koppeling);
						}

						//alleen het eerste object wordt op de hoeveelheid velden geschreven.
						var datatype = kolom._Datatype._Datatype;
						if (datatype == EDatatype.Double)
						{
							double hvl = meetstaat.VeldDouble(kolomId, rijIndexMeetstaat, out var _);
							// Plus adds to the current field, Min subtracts and NieuweWaarde
							// replaces it. Any other action writes the value back unchanged. For
							// example, 12.5 with Plus 3 becomes 15.5.
							switch (dea._RekenActie)
							{
								case ERekenActie.Opsomming:
									hvl += (double)dea._Waarde; break;
								case ERekenActie.Vegen:
									hvl -= (double)dea._Waarde; break;
								case ERekenActie.NieuweWaarde:
									hvl = (double)dea._Waarde; break;
							}

							meetstaat.VeldDouble(kolomId, rijIndexMeetstaat, hvl, true);
							_UcMeetstaat.Verversen(ETeVerversen.Grid);
						}
						else if (datatype == EDatatype.Integer)
						{
							int hvl = meetstaat.VeldInteger(kolomId, rijIndexMeetstaat, out bool _);
							switch (dea._RekenActie)
							{
								case ERekenActie.Opsomming:
									hvl += (int)dea._Waarde; break;
								case ERekenActie.Vegen:
									hvl -= (int)dea._Waarde; break;
								case ERekenActie.NieuweWaarde:
									hvl = (int)dea._Waarde; break;
							}

							meetstaat.VeldDouble(kolomId, rijIndexMeetstaat, hvl);
							_UcMeetstaat.Verversen(ETeVerversen.Grid);

						}

						var opkomkey = EViewKey.BegrPgOpmeetkommentaar;
                        var opkomtext = ProjectResources.TRA015064;
                        begroting.GroepeerOpdrachten(opkomkey, opkomtext);
                        _UcBegroting?.Verversen(ETeVerversen.Grid);
					}
					else
					{
						// deze actie is niet toegestaan
						// b.v. toevoegen, op een nieuwe pagina
						if (m_Onderwerp != EWeergave.Klassiek)
						{
							MessageBox.Show(ProjectResources.TRC5, m_Onderwerp.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
						// we voegen altijd op de hoveelheidkolommen toe wanneer we niet bij de stu zijn
						if (_ActieveGrid._Tabel.AantalRijen() == 0)
						{
							BChild.MessageBeep(1);
                        }
						else
						{
							// alleen ComplMeting visible indien gegevens van de meetstaat
							if (_ActieveGrid is Grids.BTucBegrotingGrid)
							{
								_ComplMetingVisible = false;
								if (BaseTerm._sComplMetOK)
								{
									switch (dea._OrgCommand)
									{
										case EDigiCommand.MeterGBG:
										case EDigiCommand.MeterGGG:
										case EDigiCommand.MeterDBG:
										case EDigiCommand.MeterDGG:
										case EDigiCommand.MeterCBG:
										case EDigiCommand.MeterCGG:
											_ComplMetingVisible = true;
											break;

										default:
											break;
									}
								}
							}

							int stuIndex = GeefActieveBegrotingsRegel();
							var regel = begroting._Stu[stuIndex]._Regel;

							if (regel._OnderbouwingType == EOnderbouwing.Element)
							{
								// hoeveelheidstabel mag niet gewijzigd worden
								string msg = ProjectResources.TRC6;
								string caption = ProjectResources.TRC7;
								MessageBoxButtons buttons = MessageBoxButtons.OK;
								MessageBox.Show(msg, caption, buttons, MessageBoxIcon.Warning);
								return;
							}
							else if (regel._HeeftInterneMeetstaat)
							{
								// zeker weten loskoppelen statistieken van alle regels
								string msg = ProjectResources.TRC8;
								string caption = ProjectResources.TRC9;
								MessageBoxButtons buttons = MessageBoxButtons.YesNo;
								// Answering No leaves the line and its internal measurement sheet
								// untouched.
								if (MessageBox.Show(msg, caption, buttons, MessageBoxIcon.Question) == DialogResult.No)
								{
									return;
								}
							}

							// Als er een B3D of B2D meting bij hoort dan niet aanpassen.
							if (regel.HeeftBim2D3DMeting)
							{
								ToonMeldingStr(ProjectResources.TRC91);
								return;
							}

							begroting._OpdrachtVzl.GroepeerOpdrachten();
							// The internal measurement sheet is uncoupled only after the user
							// confirmed and after the BIM check. This way a refused action never
							// detaches it.
							if (regel._HeeftInterneMeetstaat)
							{
								BSelectie lijst = new BSelectie();
								lijst.Toevoegen(stuIndex);
								begroting.MeetstaatOntkoppelen(lijst, true, true);
							}
							// An empty quantity counts as 0, so Min on an empty field gives a
							// negative value. For example, Min 4 gives -4.
							double bgrHvlVeld = regel.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out bool isleeg);
							if (isleeg)
							{
								bgrHvlVeld = 0;
							}
							switch (dea._RekenActie)
							{
								case ERekenActie.Vegen:
									bgrHvlVeld -= (double)dea._Waarde;
									break;
								case ERekenActie.NieuweWaarde:
									bgrHvlVeld = (double)dea._Waarde;
									break;
								case ERekenActie.Opsomming:
									bgrHvlVeld += (double)dea._Waarde;
									break;
							}

							BGrafischObject go = sender;
							var metingRegelSoort = EMetingRegelSoort.StandaardRegel;
							if (regel._OnderbouwingType == EOnderbouwing.Element)
							{
								metingRegelSoort = EMetingRegelSoort.ResterendePost;
							}
							// Estimate lines use a rglId of -1. The line itself is identified
							// through rglAgainId.
							int rglId = -1; // situatiecode veroorzaakt problemen bij koppelingen met gotype pm
							int mgoId = go._GrafischObjectId;
							//metigRegelSoort bepalend voor de beslissing,op directe koppeling te rekenen!!
							bool ToestaanDirecteKoppeling = true;
							if (dea._RekenActie == ERekenActie.NieuweWaarde) ToestaanDirecteKoppeling = false;
							int rglAgainId = regel._Id;
							int kolomId = 5;
							//Nu wel genieuwe koppeling bij een bestaande regel mgoId=-1
							//gotype out or inputpm geeft nu ook een niewe regel terug
							bool koppelingNieuw = false;
							BMetingKoppeling koppeling = model.GeefMetingKoppeling(metingRegelSoort, rglId, rglAgainId, kolomId, mgoId,ToestaanDirecteKoppeling);
							if (koppeling == null)
							{
								koppelingNieuw = true;
								koppeling = new BMetingKoppeling(metingRegelSoort, rglId, mgoId, rglAgainId, kolomId);
							}

							BDigitizerForm.MetingKoppelingInstellen(koppeling);
							var regelPost = regel as BKostenpost;
							var element = (BElement)null;
							// element is only set when the line is not a cost post, so each case
							// below uses the cast that matches its line type.
							if (regelPost == null) element = regel as BElement;

							BMeting meting = null;
							// For other line types, meting stays null. DigitMoetGOToevoegen then
							// adds an Onbekend object, and other objects depend only on the
							// action.
							switch (regel._OnderbouwingType)
							{
								case EOnderbouwing.Element:
									meting = ((BBegrotingsRegel)element)._Meting;
									break;
								case EOnderbouwing.Kostenpost:
									meting = ((BBegrotingsRegel)regelPost)._Meting;
									break;
								//bij input zelf meting nog niet aanwezig, kan op deze zelfde manier later wel aan toegevoegd worden.
							}
							bool voegDigObjToeMeting = koppelingNieuw && DigitMoetGOToevoegen(meting, dea, sender);

							// The quantity is written even for complementary measurements. Only
							// the measurement and coupling update below is skipped for those.
							begroting.WijzigDoubleBgrRegel(stuIndex, BBegrotingsRegel.EGegeven.Hoeveelheid, bgrHvlVeld, true);

							//Gele en Groene kolommen worden hier niet gekoppeld, alleen het stuk met de actie van de commando,
							//Het rekenen zelf gaat binnen verderop
							if (!dea._IsComplementair)
							{
								bool herrekenen = dea._RekenActie == ERekenActie.NieuweWaarde;
								begroting.DigitMetingHoeveelheid(verwijderdeMetingen, stuIndex, sender, digitObjectDlgte,
								                                 voegDigObjToeMeting, herrekenen);
								begroting.MetingKoppeling(koppelingen, verwijderdeKoppelingen, koppeling);
							}
							var opkomkey = EViewKey.BegrPgOpmeetkommentaar;
                            var opkomtext = ProjectResources.TRA015064;
                            begroting.GroepeerOpdrachten(opkomkey, opkomtext);
                            _ActieveGrid?.TekenGewijzigdeRijen();
						}
					}
				}
				// sluit de digitdialog wanneer er kolommen afgesloten moeten worden
				if (sender._MetingType != EMetingType.Onbekend && dea._PostActie != EPostActie.Geen || sender._AantalClosed)
				{
					// bij punten en cirkels een waarde ingeven

					if (sender._MetingType == EMetingType.Cirkel)
					{
						// A circle does not move the cell yet. It stores the post action and
						// continues as a Buigpunt measurement.
						m_PostActie = dea._PostActie;
						sender._MetingType = EMetingType.Buigpunt;
					}
					else
					{
						switch (dea._PostActie)
						{
							// SendKeys acts on the focused control as if the key were pressed, so
							// the grid moves its active cell or adds a line through F9.
							case EPostActie.Op: SendKeys.SendWait("{UP}"); break;
							case EPostActie.Neer: SendKeys.SendWait("{DOWN}"); break;
							case EPostActie.Links: SendKeys.SendWait("{LEFT}"); break;
							case EPostActie.Rechts: SendKeys.SendWait("{RIGHT}"); break;
							case EPostActie.RegelBij: SendKeys.SendWait("{F9}"); break;
						}
						if (dea._PostActie != EPostActie.Geen)
						{
							// The digitizer point is only ended when a post action was given.
							BForm._client._DigitizerForm.Reset(1);
						}
					}
				}
			}
			catch (Exception exc)
			{
                // Exceptions are logged and shown to the user, not rethrown, so the digitizer
                // event handler never fails.
                _logger.LogExceptionWithMessage(exc);
                BForm._client.ToonMelding(exc.Message, System.Diagnostics.TraceLevel.Error);
			}
		}

		/// <summary>
		/// Voeg het meetobject type 'L' alleen toe als er nog geen laatste punt bestaat, anders vervangen.
		/// </summary>
		/// <param name="meting"></param>
		/// <param name="dea"></param>
		/// <param name="sender"></param>
		/// <returns></returns>
		static private bool DigitMoetGOToevoegen(BMeting meting, BDigiEventArgs dea, object sender)
		{
			// A sender that is not a BGrafischObject always gives false.
			bool voegDigObjToeMeting = false;
			if (sender is BGrafischObject go)
			{
				// A new point of type Onbekend is only added when the measurement does not already
				// hold an object with the same id. A null measurement counts as not holding it.
				if (go._MetingType == EMetingType.Onbekend)
				{
					// een nieuw punt op L 
					var digGoExists = false;
					if (meting != null && meting._MetingObjecten != null)
					{
						digGoExists = meting.GeefGrafischObject(go._GrafischObjectId) != null;
					}
					voegDigObjToeMeting = !digGoExists;
				}
				else
				{
					// Other measurement types are added for Plus and Min, but not for
					// NieuweWaarde.
					voegDigObjToeMeting = (dea._RekenActie != ERekenActie.NieuweWaarde);
				}
			}
			return voegDigObjToeMeting;
		}

		/// <summary>
		/// Digit naar de metingen records van de Meetstaat
		/// Voeg het meetobject type 'L' alleen toe als er nog geen laatste punt bestaat, anders vervangen.
		/// </summary>
		/// <param name="meting"></param>
		/// <param name="dea"></param>
		/// <param name="sender"></param>
		/// <returns></returns>
		static private bool DigitMoetGOToevoegenMtst(BMeting meting, BDigiEventArgs dea, object sender, IList<BMetingKoppeling> koppelingen, int rglId, int col)
		{
			// Without any couplings the object is always added.
			if (koppelingen.Count == 0) return true;
			//gebruik de bestaande koppelingen op dit veld, om te kijken of al gedigit is.
			var bestaat = false;
			foreach (BMetingKoppeling koppel in koppelingen)
			{
				// Only couplings on the same line id and column count. An object id of -1 never
				// matches, so it is treated as not yet digitized.
				if (koppel._RegelId == rglId && koppel._KolomId == col)
				{
					BGrafischObject digitObject = (BGrafischObject)sender;
					//Wanneer er een koppeling bestaat op het RegelID en kolom, het object Id is bij pm leeg.
					if (digitObject._GrafischObjectId != -1 && digitObject._GrafischObjectId == koppel._MgoId)
					{
						bestaat = true;
						break;
					}
				}
			}
			// Once no matching coupling is found, the object is added. The checks below only apply
			// to an object already coupled to this field.
			if (bestaat == false) return true;

			var voegDigObjToeMeting = false;
			if (sender is BGrafischObject go)
			{
				if (go._MetingType == EMetingType.Onbekend)
				{
					// een nieuw punt op L 
					var digGoExists = false;
					if (meting != null && meting._MetingObjecten != null)
					{
						digGoExists = meting.GeefGrafischObject(go._GrafischObjectId) != null;
					}
					voegDigObjToeMeting = !digGoExists;
				}
				else
				{
					voegDigObjToeMeting = (dea._RekenActie != ERekenActie.NieuweWaarde);
				}
			}
			return voegDigObjToeMeting;
		}

		internal async Task BegrotingVerzendenNaarErp(Guid vendorConnectionId)
		{
			// The hourglass is disposed when the method ends, which includes after the await
			// completes.
			using var zandloper = new BZandloper(); // sluiten in finally
			var begroting = GeefBegroting();
			// Without an estimate, nothing is set and nothing is sent.
			if (begroting == null) return;
			// The external id and the connection id are set on the estimate before sending, so the
			// send uses them.
			ExternalIdInstellen();
			begroting._VendorConnectionId = vendorConnectionId;
			await BegrotingNaarErpVerzendenAsync();

		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[SuppressMessage("ReSharper", "StringLiteralTypo")]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTradBegrChild));
			this.il_BgrClcGrdPopupMenu = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_ImageList16x16
			// 
			this.m_ImageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList16x16.ImageStream")));
			this.m_ImageList16x16.Images.SetKeyName(0, "Klassiek.png");
			this.m_ImageList16x16.Images.SetKeyName(1, "Verkenner.png");
			this.m_ImageList16x16.Images.SetKeyName(2, "Middelen.png");
			this.m_ImageList16x16.Images.SetKeyName(3, "Algemene gegevens.png");
			this.m_ImageList16x16.Images.SetKeyName(4, "Meetstaten.png");
			this.m_ImageList16x16.Images.SetKeyName(5, "Uurlonen.png");
			this.m_ImageList16x16.Images.SetKeyName(6, "Valuta.png");
			this.m_ImageList16x16.Images.SetKeyName(7, "Begrotingblad.png");
			this.m_ImageList16x16.Images.SetKeyName(8, "Logboek.png");
			this.m_ImageList16x16.Images.SetKeyName(9, "Modellen.png");
			this.m_ImageList16x16.Images.SetKeyName(10, "Begroting.png");
			this.m_ImageList16x16.Images.SetKeyName(11, "Meetstaat.png");
			// 
			// m_ImageList32x32
			// 
			this.m_ImageList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageList32x32.ImageStream")));
			this.m_ImageList32x32.Images.SetKeyName(0, "Klassiek.png");
			this.m_ImageList32x32.Images.SetKeyName(1, "Verkenner.png");
			this.m_ImageList32x32.Images.SetKeyName(2, "Middelen.png");
			this.m_ImageList32x32.Images.SetKeyName(3, "Algemene gegevens.png");
			this.m_ImageList32x32.Images.SetKeyName(4, "Meetstaten.png");
			this.m_ImageList32x32.Images.SetKeyName(5, "Uurlonen.png");
			this.m_ImageList32x32.Images.SetKeyName(6, "Valuta.png");
			this.m_ImageList32x32.Images.SetKeyName(7, "Begrotingblad.png");
			this.m_ImageList32x32.Images.SetKeyName(8, "Logboek.png");
			this.m_ImageList32x32.Images.SetKeyName(9, "Modellen.png");
			// 
			// il_BgrClcGrdPopupMenu
			// 
			this.il_BgrClcGrdPopupMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_BgrClcGrdPopupMenu.ImageStream")));
			this.il_BgrClcGrdPopupMenu.TransparentColor = System.Drawing.Color.Transparent;
			this.il_BgrClcGrdPopupMenu.Images.SetKeyName(0, "");
			this.il_BgrClcGrdPopupMenu.Images.SetKeyName(1, "");
			this.il_BgrClcGrdPopupMenu.Images.SetKeyName(2, "");
			// 
			// BTradBegrChild
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 429);
			this.Name = "BTradBegrChild";
			this.ResumeLayout(false);
		}

		#endregion


		#region Spelling

		/// <summary>
		/// This class walks the text columns of a grid for the spell checker. kIndex is an index
		/// into the chosen column list, not a grid column index.
		/// </summary>
		public class BegrotingSpellingDocument : ISpellingDocument
		{
			private readonly BucGrid m_Grid;
			private readonly IFCTabel m_Tabel;
			private readonly int m_StartSpellingRijIndex;
			private int m_StartSpellingKolommenIndex;
			private readonly List<int> m_SpellingKolommen = new List<int>();
			private readonly ITradClient _client;

            public BegrotingSpellingDocument(BucGrid grid)
            {
				m_Grid = grid;
                m_Tabel = grid._Tabel as IFCTabel;
                // The start row is taken when the object is created. The start column is only set
                // by SpellingStarten.
                m_StartSpellingRijIndex = grid.BGetActiveRowIndex();
                _client = IoC.Resolve<ITradClient>();
			}

			public SpellingDocumentVolgendeLocatieResultaat SpellingNaarVolgendeLocatie(ref int kIndex, ref int rIndex)
			{
				// The walk goes column by column and then to the next row. With 2 columns,
				// position (1, 3) becomes (0, 4). On the last row, kIndex is still reset to 0
				// before the end result is returned.
				if (kIndex < m_SpellingKolommen.Count - 1)
				{
					kIndex++;
					return SpellingDocumentVolgendeLocatieResultaat.VolgendeLocatieIngesteld;
				}
				else
				{
					kIndex = 0;
					if (rIndex < m_Tabel.AantalRijen() - 1)
					{
						rIndex++;
						return SpellingDocumentVolgendeLocatieResultaat.VolgendeLocatieIngesteld;
					}
					else
					{
						return SpellingDocumentVolgendeLocatieResultaat.EindelocatieIngesteld;
					}
				}
			}

			public void SpellingGaNaarLocatie(int kIndex, int rIndex)
			{
				if (m_Grid != null)
				{
					m_Grid.TekenGewijzigdeRijen();
					int kol = m_SpellingKolommen[kIndex];
					int kolIndex = m_Grid._Opmaak.GeefKolomIndex(kol);
					m_Grid.BSetActiveCell(kolIndex, rIndex, false);
					m_Grid.BShowActiveCell(EGridToonRij.Nearest);
					m_Grid.ToonAktieveRijKleur(rIndex);
				}
			}

			public void SpellingVerversLocatie()
			{
				m_Grid.TekenGewijzigdeRijen();
			}

			public void SpellingStarten()
			{
				m_SpellingKolommen.Clear();
				m_StartSpellingKolommenIndex = -1;
				var actieveKolomIndex = m_Grid.BGetActiveColumnIndex();
				var aantalKolommen = m_Grid._Opmaak.AantalKolommen();
				for (var kolomIndex = 0; kolomIndex < aantalKolommen; kolomIndex++)
				{
					var opmaakKolom = m_Grid._Opmaak.GeefKolom(kolomIndex);
					var neemKolom = false;
					// Each table kind has its own fixed set of text columns. Any other kind gives
					// an empty list.
					switch (m_Tabel.TabelSoort())
					{
						case "bgr":
							if (opmaakKolom._TabelKolomNr == 4 || opmaakKolom._TabelKolomNr == 13)
								neemKolom = true;
							break;

						case "mid":
							if (opmaakKolom._TabelKolomNr == 2)
								neemKolom = true;
							break;

						case "bbd":
							if (opmaakKolom._TabelKolomNr == 4)
								neemKolom = true;
							break;
					}

					if (neemKolom)
					{
						m_SpellingKolommen.Add(opmaakKolom._TabelKolomNr);
						// The start column is the first text column at or to the right of the
						// active grid column.
						if (m_StartSpellingKolommenIndex < 0 && kolomIndex >= actieveKolomIndex)
						{
							m_StartSpellingKolommenIndex = m_SpellingKolommen.Count - 1;
						}
					}
				}
				// When every text column lies left of the active column, checking starts at the
				// first one. With no text columns the index stays -1.
				if (m_StartSpellingKolommenIndex < 0 && m_SpellingKolommen.Count != 0)
				{
					m_StartSpellingKolommenIndex = 0;
				}
			}

			public bool SpellingLocatieIsStartPositie(int kIndex, int rIndex)
			{
				// The start column is compared as a list index, the same kind of index the walk
				// uses.
				return rIndex == m_StartSpellingRijIndex && kIndex == m_StartSpellingKolommenIndex;
			}

			public int SpellingGeefStartRij()
			{
				return m_StartSpellingRijIndex;
			}

			public int SpellingGeefStartKolom()
			{
				return m_StartSpellingKolommenIndex;
			}

			public string SpellingGeefTekst(int kIndex, int rIndex)
			{
				// Opgetreden tijdens 'spellen' van aankomende spellingsfout. De oorzaak is onbekend
				// hopelijk wordt hij bij toekomstige ondersteuning getraceerd. 
				if (m_Grid?._Opmaak == null)
				{
					return string.Empty;
				}
				// An index outside the list returns null. A missing layout or column returns an
				// empty string.
				if (kIndex < 0 || kIndex >= m_SpellingKolommen.Count)
				{
					return null;
				}    
				int kol = m_SpellingKolommen[kIndex];
				int kolIndex = m_Grid._Opmaak.GeefKolomIndex(kol);
				if (kolIndex < 0)
				{
					return string.Empty;
				}
				// Any error mark on the cell is cleared before its text is handed to the checker.
				m_Grid.BSetError(kolIndex, rIndex, false, string.Empty);

				return m_Tabel.VeldString(kol, rIndex);
			}

			public void SpellingWijzigTekst(int kIndex, int rIndex, string tekst)
			{
				var colId = m_SpellingKolommen[kIndex];
				m_Tabel.VeldString(colId, rIndex, tekst);
			}

            //Voor  BTC-24, lelijke patch om de onuitgegevens van de editor tegen te gaan! 
            public void SpellingLaatsteOngedaanMaken()
            {
                (_client.ActiveMdiChild as BTradBegrChild)?.OngedaanMakenUitLijst(1);

            }

        }

		#endregion

	}

}
