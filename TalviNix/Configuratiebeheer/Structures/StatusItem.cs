/*
 * Holds a status text; the nested Voortgang struct separately describes a progress bar's
 * visibility, range and current value.
 */
namespace TalviNix.Configuratiebeheer.Structures
{
    public struct StatusItem
    {
        public string Status;

        public struct Voortgang
        {
            public bool Zichtbaar;
            public int MinimaleWaarde;
            public int MaximaleWaarde;
            public int Waarde;
        }
    }
}
