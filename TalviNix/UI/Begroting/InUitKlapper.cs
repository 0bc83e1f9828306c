using TalviNix.BL;

namespace TalviNix.UI.Begroting;

/// <summary>
/// In en uitklappen op niveau.
/// Het regelindex is een real nummer van een regel in de lijst van de begroting
/// </summary>
public class InUitKlapper {
   private readonly IBegroting _begroting;

   public InUitKlapper(IBegroting begroting) {
      ArgumentNullException.ThrowIfNull(begroting);

      _begroting = begroting;
   }
   /// <summary>
   /// Looks back from the given row to the nearest structure row, then expands every structure row
   /// at that level and collapses all higher levels. Level 0 counts as level 1, and rows at level 0
   /// are never touched. Returns the structure row that was found; at index 0 that is row 0,
   /// whatever its type.
   /// </summary>
   public int ElementNiveauTonen(int regelIndex) {
      //Eerst terugzoeken naar de pure structuur
      while (regelIndex > 0 && _begroting._Stu[regelIndex]._Tpe != EOnderbouwing.Element) {
         regelIndex--;
      }

      int niveau = _begroting._Stu[regelIndex]._Niveau;
      if (niveau == 0) {
         niveau = 1;
      }
      for (int i = 0; i < _begroting._Stu.Lijst.Count; i++) {
         BStructuurRegel regel = _begroting._Stu[i];
         int nvo = _begroting._Stu[i]._Niveau;
         if (nvo == 0 || regel._Tpe != EOnderbouwing.Element) {
            continue;
         }

         if (nvo == niveau) {
            _begroting.WijzigInUitKlappen(i, true);
         } else if (nvo < niveau) {
            _begroting.WijzigInUitKlappen(i, false);
         }
      }

      return regelIndex;
   }
}
