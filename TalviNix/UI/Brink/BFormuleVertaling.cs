using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Vertaalt de functienamen in een formule tussen de standaardnamen (waarmee de formule
    /// bewaard en gerekend wordt) en de namen in de taal van de gebruiker (die in de dialogen
    /// getoond en ingetypt worden). Een naam is een functienaam als er een haakje openen op volgt;
    /// tekst tussen aanhalingstekens wordt niet vertaald.
    /// </summary>
    public class BFormuleVertaling
    {
        private readonly Dictionary<string, string> m_StdNaarLokaal;
        private readonly Dictionary<string, string> m_LokaalNaarStd;
        private readonly CultureInfo m_Cultuur;

        private BFormuleVertaling(IEnumerable<BBrinkFormule.BFunctienaamVertaling> functienamen, CultureInfo cultuur)
        {
            m_Cultuur = cultuur;
            StringComparer vergelijker = StringComparer.Create(cultuur, true);
            m_StdNaarLokaal = new Dictionary<string, string>(vergelijker);
            m_LokaalNaarStd = new Dictionary<string, string>(vergelijker);
            foreach (BBrinkFormule.BFunctienaamVertaling vertaling in functienamen)
            {
                m_StdNaarLokaal[vertaling._NaamStd] = vertaling._NaamLokaal;
                m_LokaalNaarStd[vertaling._NaamLokaal] = vertaling._NaamStd;
            }
        }

        /// <param name="functienamen">Per functie de standaardnaam en de naam in de taal van de gebruiker.</param>
        /// <param name="taal">De taal van de gebruiker (cultuurnaam); bepaalt hoofd- en kleine letters.</param>
        public static BFormuleVertaling Create(IEnumerable<BBrinkFormule.BFunctienaamVertaling> functienamen, string taal)
        {
            CultureInfo cultuur;
            try
            {
                cultuur = string.IsNullOrEmpty(taal) ? CultureInfo.CurrentUICulture : CultureInfo.GetCultureInfo(taal);
            }
            catch (CultureNotFoundException)
            {
                cultuur = CultureInfo.CurrentUICulture;
            }
            return new BFormuleVertaling(functienamen, cultuur);
        }

        /// <summary>
        /// De naam van een functie in de taal van de gebruiker; in kleine letters als de gegeven naam
        /// in kleine letters is. Een onbekende naam blijft zoals hij is.
        /// </summary>
        public string VertaalFunctienaamNaarLokaal(string naamStd) => VertaalNaam(naamStd, m_StdNaarLokaal);

        /// <summary>De formule met de functienamen in de taal van de gebruiker.</summary>
        public string VertaalFormuleNaarLokaal(string formule) => VertaalFormule(formule, m_StdNaarLokaal);

        /// <summary>De formule met de standaard functienamen.</summary>
        public string VertaalFormuleNaarStd(string formule) => VertaalFormule(formule, m_LokaalNaarStd);

        private string VertaalNaam(string naam, Dictionary<string, string> vertalingen)
        {
            if (string.IsNullOrEmpty(naam) || !vertalingen.TryGetValue(naam, out string vertaald))
            {
                return naam;
            }
            return naam == naam.ToLower(m_Cultuur) ? vertaald.ToLower(m_Cultuur) : vertaald;
        }

        private string VertaalFormule(string formule, Dictionary<string, string> vertalingen)
        {
            if (string.IsNullOrEmpty(formule))
            {
                return formule ?? string.Empty;
            }

            var resultaat = new StringBuilder(formule.Length);
            bool inTekst = false;
            int i = 0;
            while (i < formule.Length)
            {
                char c = formule[i];
                if (c == '"')
                {
                    inTekst = !inTekst;
                }
                if (inTekst || !char.IsLetter(c))
                {
                    resultaat.Append(c);
                    i++;
                    continue;
                }

                int begin = i;
                while (i < formule.Length && (char.IsLetterOrDigit(formule[i]) || formule[i] == '_'))
                {
                    i++;
                }
                string naam = formule.Substring(begin, i - begin);

                int volgende = i;
                while (volgende < formule.Length && char.IsWhiteSpace(formule[volgende]))
                {
                    volgende++;
                }
                bool functie = volgende < formule.Length && formule[volgende] == '(';
                resultaat.Append(functie ? VertaalNaam(naam, vertalingen) : naam);
            }
            return resultaat.ToString();
        }
    }
}
