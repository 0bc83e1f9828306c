using System.Diagnostics;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Het hoofdvenster zoals de vensters en panelen het aanspreken: meldingen, menu en het
    /// bestandenbeheer.
    /// </summary>
    public interface IClient
    {
        void ToonMelding(string melding);

        void ToonMelding(string melding, EMessageBoxIcon icoon);

        void ToonMelding(string melding, TraceLevel niveau);

        void SetMenuStatus(string key, bool aanuit);

        void SetMenuStatus(IList<string> items, bool status);

        void VerversBeheer(BClient.EBeheerVerversen teVerversen, string arg);
    }
}
