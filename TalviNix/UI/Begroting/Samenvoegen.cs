/*
 * Merges a reference budget, chosen in a dialog, into the traditional or element budget of a
 * budget child window. SamenvoegenBegrotingen runs a chain of checks before and after the dialog;
 * each failing check shows a warning and returns without changing anything. Only when every check
 * passes does Samenvoegenuitvoeren run the merge through BTradBewerk. After that,
 * MeldingaantalDoorrekenenSorteren recalculates, optionally sorts, refreshes and builds the
 * summary text. The BMeetstaat copy-link setting is changed for the duration and restored in
 * finally. Command registration on the budget table is switched off during the merge and switched
 * on again on success, on a reported error and on an exception.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Bewerkingen;
using TalviNix.Data.Exceptions;
using static TalviNix.BL.BBegrotingsRegel;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI;

namespace TalviNix.UI.Begroting;

public class Samenvoegen : ISamenvoegen
{
    /// <summary>
    /// These services are resolved from the IoC container when the instance is created, and all
    /// methods share them.
    /// </summary>
    private readonly TalviNix.UI.Programma.ITradClient _client = TalviNix.DependencyConfiguration.IoC.Resolve<TalviNix.UI.Programma.ITradClient>();
    private readonly TalviNix.BL.Brink.ILogboek _logboek = TalviNix.DependencyConfiguration.IoC.Resolve<TalviNix.BL.Brink.ILogboek>();
    private readonly ILanraVan _lanraVan = TalviNix.DependencyConfiguration.IoC.Resolve<TalviNix.Configuratie.Interfaces.ILanraVan>();
    private readonly ILogger<Samenvoegen> _logger = TalviNix.DependencyConfiguration.IoC.ResolveLogger<Samenvoegen>();
    private readonly TalviNix.UI.Brink.IBucStatusbar _bucStatusbar = TalviNix.DependencyConfiguration.IoC.Resolve<TalviNix.UI.Brink.IBucStatusbar>();

    /// <summary>
    /// sender is passed on only to the client's exception display and to the sort call.
    /// </summary>
    public void SamenvoegenBegrotingen(BTradBegrChild tradbegrChild, object sender)
    {
        // Filled only by the merge itself; it is checked after the dialog closes, whatever the
        // dialog result was.
        var uurlooncode = string.Empty;

        // The value returned here is handed back to the same method in the finally block, so every
        // exit restores it, including the early returns and exceptions.
        int lIn = TalviNix.BL.Brink.BMeetstaat.WijzigKopieerKoppelingExtern(-1); // tijdelijk zetten
        try
        {
            IBegroting bgr = tradbegrChild._BegrotingUi._Begroting;

            if (tradbegrChild.HeeftMeerdereValuta()) return;

            if (BTradRefChild.IsKoppelingConversieNodig(bgr))
            {
                MessageBox.Show(ProjectResources.TRA015019991191914 + ProjectResources.TRA015019991191915, ProjectResources.TRA0057, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only a Traditioneel or Element budget without Bbd_BgrPostToepassen can receive a
            // merge; a Raw target, for example, is rejected here.
            if ((bgr._Tpe != EBgrTpe.Traditioneel && bgr._Tpe != EBgrTpe.Element) || bgr._Bbd_BgrPostToepassen)
            {
                MessageBox.Show(ProjectResources.TRA015019991191916, ProjectResources.TRA0057, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            BBegrotingTabel tabel = tradbegrChild._BegrotingUi;

            // The using block disposes the dialog. The merge path runs only when the dialog closes
            // with OK; otherwise only the uurlooncode check follows, and uurlooncode is then still
            // empty.
            using (TradBegrSamenvoegenDlg dlg = new TradBegrSamenvoegenDlg(tabel, false))
            {
                DialogResult dr = dlg.ShowDialog(tradbegrChild);
                if (dr == DialogResult.OK)
                {
                    tradbegrChild.BewaarCel();           // Cel die nog bewerkt werd eerst verwerken

                    // The row header colour is switched back on by RijKopKleurAan(-1) at the end
                    // of MeldingaantalDoorrekenenSorteren.
                    tradbegrChild.RijKopKleurUit();

                    // The settings and the sort column are read while the dialog is still open and
                    // are passed unchanged into BTradBewerk.Samenvoegen.
                    decimal[] dlgInstellingen = dlg.GeefDlgInstellingen();
                    int sorteerKolomnr = dlg.SorteerKolom;

                    IBegrotingDb refBgrDb = dlg.ReferentieBegroting;  // Hierna: alleen refBgr gebruiken
                    IBegroting refBgr = refBgrDb._Begroting;

                    // The currency check is repeated against the reference budget, this time with
                    // the extra flag set to true.
                    if (tradbegrChild.HeeftMeerdereValuta(refBgr, true)) return;

                    // A reference budget that is currently open in a child window of the client
                    // cannot be used as the merge source.
                    if (_client.HeeftBegrChild(refBgrDb))
                    {
                        // de bestemming is bezig
                        string s;
                        if (refBgr._Naam == bgr._Naam)
                        {
                            s = ProjectResources.TRA015019991191917;
                        }
                        else
                        {
                            s = ProjectResources.TRA015019991191917;
                        }
                        MessageBox.Show(s, ProjectResources.TRA0057, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The base currencies are compared by their Aanduiding after both are cast to
                    // BValutaDeco; a difference stops the merge.
                    if (((BValutaDeco)refBgr._BasisValuta)._Aanduiding != ((BValutaDeco)bgr._BasisValuta)._Aanduiding)
                    {
                        MessageBox.Show(ProjectResources.TRA015019991191911, ProjectResources.TRA0057, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The message depends on the reference type. A type outside the three cases
                    // leaves s null, and the merge then continues despite Bbd_BgrPostToepassen.
                    if (refBgr._Bbd_BgrPostToepassen)
                    {
                        string s = null;
                        switch (refBgr._Tpe)
                        {
                            case EBgrTpe.Traditioneel:
                                s = ProjectResources.TRA015019991191916; break;

                            case EBgrTpe.Element:
                                s = ProjectResources.TRA015019991191919; break;

                            case EBgrTpe.Raw:
                                s = ProjectResources.TRC1; break;

                        }
                        if (!string.IsNullOrEmpty(s))
                        {
                            MessageBox.Show(s, ProjectResources.TRA0057, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    bool productiefactorGevonden = false;

                    // Document and view are set before the scan, so that every LogboekMelding
                    // below is recorded against this budget's location and the classic grid.
                    _logboek.Document = tradbegrChild._BegrotingUi._BegrotingDb.GeefLocatie();
                    _logboek.ContextView = EViewKey.KlassiekGrid;
                    // Every structure row is scanned instead of stopping at the first hit, so each
                    // row with a production factor gets its own logbook entry before the single
                    // warning is shown.
                    for (int i = 0; i < bgr._Stu._Aantal; i++)
                    {
                        BStructuurRegel structuurRegel = bgr._Stu.LeesBegrotingsRegel(i);
                        if (structuurRegel._Regel._HeeftProductieFactor)
                        {
                            bgr._Gezant.LogboekMelding(structuurRegel._Regel, ProjectResources.TRA0056);
                            productiefactorGevonden = true;
                        }
                    }
                    if (productiefactorGevonden)
                    {
                        MessageBox.Show(ProjectResources.TRA0055 + Environment.NewLine + ProjectResources.TRA0015, ProjectResources.TRA0057, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The chosen sort column is cast to EGegeven. If the reference has empty
                    // element codes in that column, the merge stops and the message names the
                    // column.
                    if (refBgr.HeeftLegeElementCodes((EGegeven)sorteerKolomnr))
                    {
                        string kolomnaam = BBegrotingsRegel.GeefKolomNaam(sorteerKolomnr);
                        string meldingStr = string.Format("{0} \"{1}\": {2}", ProjectResources.TRA0073, kolomnaam, ProjectResources.TRA0058);
                        tradbegrChild.ToonMeldingStr(meldingStr + Environment.NewLine + ProjectResources.TRA0072 + Environment.NewLine + ProjectResources.TRA0040);
                        return;
                    }

                    // let op! afhankelijk of de meetstaten moeten worden samengevoegd wordt de instelling voor het bestand wel of niet aangepast
                    if (dlg._MeetstatenKopieren)
                    {
                        // When measurement sheets are to be copied, the merge is refused if either
                        // budget's BIM link version is OudeMeetstatenKoppel or GroteWalMeetstaat.
                        // For each such budget, its name is formatted into one of two combined
                        // resource texts.
                        string gekoppeldMeetstatenNaam = string.Empty;
                        string uitwisselMeetstatenNaam = string.Empty;
                        EBimMeetstaatKoppelVersie extKoppelVersie = bgr.GeefBimKoppelVersie();
                        EBimMeetstaatKoppelVersie refKoppelVersie = refBgr.GeefBimKoppelVersie();

                        string meldingExt = string.Format("{0} {1}", ProjectResources.TRSV0001, ProjectResources.TRSV0002);
                        string meldingRef = string.Format("{0} {1}", ProjectResources.TRSV0001, ProjectResources.TRSV0003);

                        switch (extKoppelVersie)
                        {
                            case EBimMeetstaatKoppelVersie.OudeMeetstatenKoppel:
                                gekoppeldMeetstatenNaam = string.Format(meldingRef, bgr._Naam);
                                break;
                            case EBimMeetstaatKoppelVersie.GroteWalMeetstaat:
                                gekoppeldMeetstatenNaam = string.Format(meldingExt, bgr._Naam);
                                break;
                        }

                        switch (refKoppelVersie)
                        {
                            case EBimMeetstaatKoppelVersie.OudeMeetstatenKoppel:
                                uitwisselMeetstatenNaam = string.Format(meldingRef, refBgr._Naam);
                                break;
                            case EBimMeetstaatKoppelVersie.GroteWalMeetstaat:
                                uitwisselMeetstatenNaam = string.Format(meldingExt, refBgr._Naam);
                                break;
                        }

                        // The two texts are joined with a newline only when both exist. For
                        // example, a target with OudeMeetstatenKoppel and a reference with
                        // GroteWalMeetstaat give two lines. A linked reference alone gives just
                        // its own line.
                        if (!string.IsNullOrEmpty(uitwisselMeetstatenNaam))
                        {
                            gekoppeldMeetstatenNaam += gekoppeldMeetstatenNaam.Length > 0 ? (Environment.NewLine + uitwisselMeetstatenNaam) : uitwisselMeetstatenNaam;
                        }

                        if (!string.IsNullOrEmpty(gekoppeldMeetstatenNaam))
                        {
                            tradbegrChild.ToonMeldingStr(gekoppeldMeetstatenNaam + Environment.NewLine + ProjectResources.TRA0072);
                            return;
                        }
                    }

                    if (refBgrDb != null)
                    {
                        tradbegrChild.ControleerBgrConsistentie();          // bij Calcas samenvoegen altijd controleren!!!
                    }

                    // Runs before the merge; for a Raw reference, the reference's quantities are
                    // recalculated first.
                    Eventueelkoppendoorrekenen(refBgr);

                    IBegroting begroting = tradbegrChild.GeefBegroting();
                    // tradBewerk performs the merge and later supplies AantalGewijzigdeGegevens
                    // for the summary.
                    BTradBewerk tradBewerk = new BTradBewerk(begroting);

                    Samenvoegenuitvoeren(tradbegrChild, out uurlooncode, sorteerKolomnr, dlg, tabel, dlgInstellingen, refBgr, tradBewerk, out IHeeftOpdrachtVzl hov, out int errlinenr, out string dcode, out BOpdracht opdracht);

                    // errlinenr stays -1 unless the merge reports a failing line. For example,
                    // errlinenr 12 with an empty dcode yields the TRC12 text, the separator and
                    // "12."; with a dcode, the code and the line number are both in the message.
                    if (errlinenr != -1)
                    {
                        string meldingStr = ProjectResources.TRC10 + BStatics.c_Spatie + dcode + BStatics.c_Spatie + ProjectResources.TRC11 + BStatics.c_Spatie + errlinenr + ".";
                        if (String.IsNullOrEmpty(dcode))
                        {
                            meldingStr = ProjectResources.TRC12 + BStatics.c_Spatie + errlinenr + ".";
                        }
                        // Command registration, switched off in Samenvoegenuitvoeren, is switched
                        // back on before the error is shown.
                        hov?.RegistreerOpdrachten(true);
                        MessageBox.Show(meldingStr, ProjectResources.TRA0057, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        // A summary is shown only when a builder comes back, and that happens only
                        // when the merge produced an opdracht.
                        StringBuilder msb = MeldingaantalDoorrekenenSorteren(tradbegrChild, sender, sorteerKolomnr, dlg, begroting, tradBewerk, hov, opdracht);
                        if (msb != null)
                        {
                            tradbegrChild.ToonMeldingStr(msb.ToString());
                        }
                    }
                }

                // Also reached after a cancelled dialog; uurlooncode is then still the empty
                // string it started as, so nothing is shown.
                if (!string.IsNullOrEmpty(uurlooncode))
                {
                    MessageBox.Show(ProjectResources.TRC16, ProjectResources.TRC15, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _logboek.Toevoegen(_client.Text, ProjectResources.TRC15 + ProjectResources.TRC17);
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
            // The exception may have left command registration off after Samenvoegenuitvoeren, so
            // it is switched on again here.
            tradbegrChild?._BegrotingUi?.RegistreerOpdrachten(true);

            // Record-lock and timeout errors while writing to SQL Server are shown as a plain
            // message in the child window. Every other exception goes to the client's menu
            // exception display.
            if (ex is RecordlockBijSchrijvenNaarSqlServerException || ex is TimeoutVerlopenBijSchrijvenNaarSqlServerException)
            {
                tradbegrChild.ToonMeldingStr(ex.Message);
                return;
            }

            _client.ToonMenuExceptionMelding(sender, ex);
            
        }
        finally
        {
            TalviNix.BL.Brink.BMeetstaat.WijzigKopieerKoppelingExtern(lIn); // herstellen
            // The status bar text is cleared on every exit, including the early returns and
            // exceptions.
            _bucStatusbar.StatusbarMsg(string.Empty);
        }
    }

    /// <summary>
    /// Returns null when there is no opdracht; in that case it only re-enables command registration
    /// and the row header colour. Otherwise it recalculates, sorts if requested, redraws, refreshes
    /// and builds the summary text.
    /// </summary>
    private StringBuilder MeldingaantalDoorrekenenSorteren(BTradBegrChild tradbegrChild, object sender, int sorteerKolomnr, TradBegrSamenvoegenDlg dlg, IBegroting begroting, TalviNix.BL.BTradBewerk tradBewerk, IHeeftOpdrachtVzl hov, BOpdracht opdracht)
    {
        StringBuilder msb = null;

        using (new TalviNix.UI.Brink.BZandloper())
        {
            if (opdracht != null)
            {
                tradbegrChild.StatusBarPicToonGewijzigd(true);          // dit hier doen!    

                // The changed-value count is taken before the opdracht summary is cleared and the
                // budget is recalculated.
                int totAantalGewijzigdeGegevens = tradBewerk.AantalGewijzigdeGegevens;
                string aantalGewijzigdeGegevens = totAantalGewijzigdeGegevens.ToString();

                // The summary is cleared and registration is enabled before BgrDoorrekenen runs;
                // registration is enabled once more at the end on both paths.
                tradbegrChild._OpdrachtVzl.Wissen(false);
                hov?.RegistreerOpdrachten(true);

                _bucStatusbar.StatusbarMsg(ProjectResources.TRD116112);
                tradbegrChild.BgrDoorrekenen(false, out int totAantalDoorgerekendeBedragen, out int totAantalDoorgerekendeHoev, false);   

                tradbegrChild._ActieveGrid.Hertekenen(false);        // dit pas hier doen. Het wissen van de opdrachten met hertekenen van de grid heeft zijn waarde. Ook bijvoorbeeld het verwijderen van een paar structuurregels, oude bgr verversen hoewel ie er nu niet meer is, geeft actieve foutmelding.

                if (dlg.Sorteren)
                {
                    _bucStatusbar.StatusbarMsg(ProjectResources.TRD116113);
                    tradbegrChild.CmExtSorteerClick(sender, false, sorteerKolomnr, true, true);       // de grid wordt geherstarteren, dus na doorrekenen doen
                }
                // Redrawing is switched back on only after the optional sort, pairing with the
                // false call above.
                tradbegrChild._ActieveGrid.Hertekenen(true);

                _bucStatusbar.StatusbarMsg(ProjectResources.TRD116114);
                _bucStatusbar.StatusbarMsg(ProjectResources.TRD16111);

                tradbegrChild.Verversen(ETeVerversen.Alles);

                // The resource is chosen by count: 1 changed value uses TREN0001, while 0 or 3,
                // for example, use TREN0002, with the count formatted in.
                msb = new StringBuilder(string.Format(totAantalGewijzigdeGegevens == 1 ? ProjectResources.TREN0001 : ProjectResources.TREN0002, aantalGewijzigdeGegevens));

                if (totAantalDoorgerekendeBedragen > 0)
                {
                    string s;
                    // Exactly one recalculated amount uses the fixed TRA015060 text; two or more
                    // format the count into TRA015059.
                    if (totAantalDoorgerekendeBedragen > 1)
                    {
                        s = string.Format(ProjectResources.TRA015059, totAantalDoorgerekendeBedragen);
                    }
                    else
                    {
                        s = ProjectResources.TRA015060;
                    }
                    msb.Append(Environment.NewLine);
                    msb.Append(Environment.NewLine);
                    msb.Append(s);

                    // The structure rows are reread only when values changed. An extra note is
                    // appended if any row has Opslagpost as its support type.
                    if (totAantalGewijzigdeGegevens > 0)
                    {
                        begroting._Stu.LeesStructuurRegels();     // zonder new instellen!!!!!       
                        if (begroting._Stu.Lijst.Cast<BStructuurRegel>().Where(structuurRegel => structuurRegel._Regel._OnderbouwingType == EOnderbouwing.Opslagpost).Any())
                        {
                            msb.Append($"{Environment.NewLine}{Environment.NewLine}{ProjectResources.TRA01501999119113}");
                        }
                    }
                }
            }

            // Runs on both paths, so registration is on and the row header colour is restored even
            // when the merge produced no opdracht.
            hov?.RegistreerOpdrachten(true);
            tradbegrChild.RijKopKleurAan(-1);
        }

        return msb;
    }

    /// <summary>
    /// All out values get their defaults first, so errlinenr is -1 and dcode is empty unless the
    /// merge reports otherwise. hov is the budget table itself, and its command registration stays
    /// off until the caller switches it on again.
    /// </summary>
    private void Samenvoegenuitvoeren(BTradBegrChild tradbegrChild, out string uurlooncode, int sorteerKolomnr, TradBegrSamenvoegenDlg dlg, BBegrotingTabel tabel, decimal[] dlgInstellingen, IBegroting refBgr, TalviNix.BL.BTradBewerk tradBewerk, out IHeeftOpdrachtVzl hov, out int errlinenr, out string dcode, out TalviNix.BL.Brink.BOpdracht opdracht)
    {
        hov = tabel;
        hov?.RegistreerOpdrachten(false);

        errlinenr = -1;
        dcode = string.Empty;
        opdracht = null;

        using (new BZandloper())
        {
            BMeetstaat.EKopieerKoppeling kop = BMeetstaat.EKopieerKoppeling.MeetstaatAnders; // let op! standaard geen eigenschappen-update uitvoeren

            if (dlg._MeetstatenKopieren)
            {
                // let op! afhankelijk of de meetstaten moeten worden samengevoegd wordt de instelling voor het bestand wel o niet aangepast
                kop = BMeetstaat.EKopieerKoppeling.MeetstaatKoppelen; // eigenschappen-update uitvoeren - ua toelichting opgenomen in de calls hiervan
            }

            // This overrides the temporary -1 set by the caller, which restores the earlier value
            // in its finally block.
            BMeetstaat.WijzigKopieerKoppelingExtern((int)kop);

            _bucStatusbar.StatusbarMsg(ProjectResources.TRC14);

            // eerste poging: uitschakelen hoofddoorrekening.
            // Lukte niet. Velden worden niet meer doorgerekend totdat je handmatig invoert!

            // Tweede poging: vlag uitschakelen. Werkt! Na Samenvoegen moeten opdrachten aan gezet worden + uitrekenen
            bool lmjob1 = tradbegrChild._BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;
            // The MJOB active-calculation flag is switched off for the duration of the merge only
            // if it was on; lmjob1 remembers whether it was.
            if (lmjob1)
            {
                tradbegrChild._BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false; // 12-10-2017
            }

            tradbegrChild._ActieveGrid.Hertekenen(false); // goed om te doen vóórdat de instelling lmjob1 wordt opgeheven

            // The returned opdracht later decides whether recalculation, sorting and the summary
            // run at all.
            opdracht = tradBewerk.Samenvoegen(dlgInstellingen, refBgr, sorteerKolomnr, out errlinenr, out dcode, out uurlooncode);

            // If the flag was on, it is restored and the present value of the investment is
            // recalculated once. If it was off, that value is only marked as no longer current.
            if (lmjob1)
            {
                tradbegrChild._BegrotingUi._Begroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = lmjob1; // 12-10-2017

                tradbegrChild._BegrotingUi._Begroting.RekenenMjobContanteWaardeInvestering();
            }
            else
            {
                tradbegrChild._BegrotingUi._Begroting._MjobContanteWaardeIsActueel = false;
            }

            tradbegrChild._ActieveGrid.Hertekenen(true); // goed om te doen nadat de instelling lmjob1 is opgeheven
        }
    }

    private void Eventueelkoppendoorrekenen(IBegroting refBgr)
    {
        // begrotingen met typenummer Calcas-begroting moeten doorgerekend worden als
        // een van de twee begrotingen is gekoppeld, dit i.v.m. correcte doorrekening index.

        if (refBgr._Tpe == EBgrTpe.Raw)
        {
            // Only the reference budget is passed, so the budget being merged into is not
            // recalculated here; EMethode.AlleenGeldig limits the run to valid quantities.
            var hoevDbWijz = new TalviNix.BL.BTradBewerk.BHoeveelhedenDoorrekenen(refBgr, BTradBewerk.BHoeveelhedenDoorrekenen.EMethode.AlleenGeldig);
            hoevDbWijz.Uitvoeren(this);
        }
    }
}
