/*
 * Writes queued batches of data items into the budget table at the grid's active row, each batch
 * either filling a new row below it or overwriting the active row. RegelToevoegen collects the
 * batches, and WisRegels discards them. SchrijfRegels checks that the view allows editing, groups
 * all changes into one command group, and hands each batch to SchrijfRegel. RijNr, StuIndex and
 * MiddelInBegrotingBehouden are fields, so each written batch carries its row position and its
 * keep-resource choice over to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.UI.Begroting
{
   using BL;
   using Controls;

   internal class Ixtavo_2baGegevensVerwerker : Ixtavo_2baBegrotingsregelSchrijver
   {
      /// <summary>
      /// Each entry is one batch that is written as one budget row. The list stays null until the
      /// first RegelToevoegen call.
      /// </summary>
      private List<IEnumerable<BL.BIxtavo_2baGegeven>> Ixtavo_2baGegevensLijst;
      private readonly BTradBegrChild TradBegrChild;
      private IBegroting Begroting;
      /// <summary>
      /// Once set to true, this stays true for later batches and for later SchrijfRegels calls. It
      /// limits SchrijfRegel to integer values and quantities.
      /// </summary>
      private bool MiddelInBegrotingBehouden;
      private int RijNr;
      private int StuIndex;
      private BTucBegroting UcBegroting;
      private BBegrotingTabel Tabel;
      private TalviNix.UI.Brink.BucGrid Grid;

      public bool MaakNieuweRegel
      { get; set; }

      public bool SchrijfTijdnormen
      { get; set; }

      public int AantalRegels 
      { get; private set; }

      public Ixtavo_2baGegevensVerwerker(BTradBegrChild tradBegrChild)
      {
         System.Diagnostics.Debug.Assert(tradBegrChild != null);
         TradBegrChild = tradBegrChild;
      }

      public void RegelToevoegen(IEnumerable<BL.BIxtavo_2baGegeven> Ixtavo_2baGegevens)
      {
         if (Ixtavo_2baGegevensLijst == null)
            Ixtavo_2baGegevensLijst = new List<IEnumerable<BL.BIxtavo_2baGegeven>>();
         Ixtavo_2baGegevensLijst.Add(Ixtavo_2baGegevens);
      }

      public void WisRegels()
      {
         Ixtavo_2baGegevensLijst = null;
      }

      /// <summary>
      /// Without MaakNieuweRegel, the loop stops after the first batch that is written. With it,
      /// every batch goes to a new row below the last one. For example, an active row of 5 and two
      /// batches give rows 6 and 7, and the cursor ends on row 7.
      /// </summary>
      public void SchrijfRegels()
      {
#pragma warning disable CA2008 // No tasks without passing a TaskScheduler
         AantalRegels = 0;
         // Writing happens only in the classic view with a budget grid active. Otherwise a message
         // is shown, and AantalRegels stays 0.
         if (TradBegrChild._Onderwerp != BTradRefChild.EWeergave.Klassiek ||
             !(TradBegrChild._ActieveGrid is TalviNix.UI.Begroting.Grids.BTucBegrotingGrid))
         {
            TradBegrChild.ToonMeldingStr(ProjectResources.TRE29 + Environment.NewLine + ProjectResources.TRE30);
            return;
         }

         UcBegroting = TradBegrChild._UcRechts as BTucBegroting;
         if (TradBegrChild._UcBegroting.IsFilterView())
         {
            TradBegrChild.ToonMeldingStr(ProjectResources.TRE31);
            return;
         }

         Tabel = UcBegroting._BegrotingUi;
         RijNr = Tabel.RijIndex(TradBegrChild.GeefActieveBegrotingsRegel());
         StuIndex = Tabel.StuIndex(RijNr);

         Begroting = Tabel._Begroting;
         Grid = UcBegroting._UcGrid;

         ((BL.Brink.IOpdrachtBeheerder)Begroting).GroepeerOpdrachten();
         foreach (IEnumerable<BL.BIxtavo_2baGegeven> gegevens in Ixtavo_2baGegevensLijst)
         {
            // A batch that SchrijfRegel skips, because the resource question was left unanswered,
            // is not counted and does not stop the loop.
            if(SchrijfRegel(gegevens))
            {
               AantalRegels++;
               if (!MaakNieuweRegel)
                  break;
            }
         }

         ((BL.Brink.IOpdrachtBeheerder)Begroting).GroepeerOpdrachten(EViewKey.BewerkingenKosten, ProjectResources.TRA015061);
         TradBegrChild.Verversen(TalviNix.UI.Brink.ETeVerversen.Grid);
         Int32 kolomNr = Grid.BGetActiveColumnIndex();
         Grid.BSetActiveCell(kolomNr, RijNr, false);
      }

      private bool SchrijfRegel(IEnumerable<BL.BIxtavo_2baGegeven> gegevens)
      {
         // Holds the batch's resource code only when the user must choose between keeping the
         // budget's resource and using the new one.
         string midde = null;
         if(MaakNieuweRegel && Begroting._Umc)
         {
            BL.BIxtavo_2baGegeven gegevenMidde = gegevens.Cast<BL.BIxtavo_2baGegeven>().
                                               Where(e => e._Gegeven == BL.BBegrotingsRegel.EGegeven.Middel).
                                               FirstOrDefault();
            if(gegevenMidde != null && Begroting.GeefMiddel(gegevenMidde._TekstWaarde) != null)
            {
               bool? opgeslagenKeuze = Extensions.FunctionsConfigurationExtensions.VraagMiddelOptie(DependencyConfiguration.IoC.Resolve<Configuratie.Interfaces.IFunctionsConfiguration>(), null);
               // When no choice is given, the whole batch is dropped and nothing is written.
               if (!opgeslagenKeuze.HasValue)
                  return false;

               MiddelInBegrotingBehouden = opgeslagenKeuze.GetValueOrDefault();
               midde = gegevenMidde._TekstWaarde;
            }
         }
         // Without a new row, or if inserting one fails, the batch overwrites the row at StuIndex.
         if (MaakNieuweRegel && Tabel.RijToevoegen(RijNr, false))
         {
            Double aantal = 1;
            // For a cost-item row, the new row takes over its quantity. For example, a quantity of
            // 3 is copied, and an empty quantity falls back to 1. Any Hoeveelheid item in the
            // batch overwrites this value later.
            if (Tabel.GeefOnderbouwingstype(RijNr) == BL.EOnderbouwing.Kostenpost)
            {
               aantal = Tabel.VeldDouble((int) BBegrotingsRegel.EGegeven.Hoeveelheid, RijNr, out Boolean isLeeg);
               if (isLeeg)
                  aantal = 1.0;
            }

            // The new row sits below the current one, so the position moves down to it.
            RijNr++;
            StuIndex = Tabel.StuIndex(RijNr);
            Begroting.WijzigDoubleBgrRegel(StuIndex, BL.BBegrotingsRegel.EGegeven.Hoeveelheid, aantal, false);

            if (!String.IsNullOrEmpty(midde))
            {
               if (Begroting._Stu[StuIndex]._Regel is BL.BKostenpost kostenpost)
               {
                  Begroting.WijzigMidCde(kostenpost, midde, out Boolean _);
               }
            }
         }
         if (!MaakNieuweRegel && SchrijfTijdnormen)
         {
            // If UmcMiddelVraag returns false, the existing resource values are kept for this
            // batch.
            if(UcBegroting.UmcMiddelVraag(Grid, RijNr, 81))
               Tabel.VeldString(81, RijNr, BL.BMiddel.GeefUurnormtypeTekst(BL.EUurnrmtpe.Uneto_Vrij));
            else
               MiddelInBegrotingBehouden = true;
         }
         foreach (BL.BIxtavo_2baGegeven gegeven in gegevens)
         {
            switch(BL.BBegrotingsRegel.GeefDatatype((int) gegeven._Gegeven)._Datatype)
            {
            case Interfaces.EDatatype.Integer:
               Begroting.WijzigIntegerBgrRegel(StuIndex, gegeven._Gegeven, (int) gegeven._GetalWaarde);
               break;
            case Interfaces.EDatatype.Double:
               // When the budget's resource is kept, only the quantity among the double values is
               // written.
               if (!MiddelInBegrotingBehouden || gegeven._Gegeven == BL.BBegrotingsRegel.EGegeven.Hoeveelheid)
                  Begroting.WijzigDoubleBgrRegel(StuIndex, gegeven._Gegeven, gegeven._GetalWaarde, false);
               break;
            case Interfaces.EDatatype.Tekst:
               if (!MiddelInBegrotingBehouden)
               {
                  // A resource name from the batch is written only to a new row, never over the
                  // current row's resource.
                  if (MaakNieuweRegel || gegeven._Gegeven != BL.BBegrotingsRegel.EGegeven.Middel)
                     Begroting.WijzigStringBgrRegel(true, StuIndex, gegeven._Gegeven, gegeven._TekstWaarde, null, out Boolean _);
               }
               break;
            }
         }
         return true;
      }
   }
}
