namespace TalviNix.UI.Licentie
{
    public partial class LicentieActivatie
    {
        public enum EStatus
        {
            Succes,
            GeenLicentie,
            AlleInGebruik,
            Fout
        }
    }
}
