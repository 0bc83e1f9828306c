namespace TalviNix.UI.Begroting.Afdrukken
{
    // Opties voor het afdrukken van een begroting als middelstaat
    public class BMiddelstaatOpties
    {
        // attributen
        private bool m_MiddelstaatAfdrukken = false;
        private bool m_TussenKoppenUitReferentieBestandOphalen = false;
        /// <summary>
        /// Name fields start as empty strings, never null, so readers can compare them without a
        /// null check.
        /// </summary>
        private string m_ReferentieBestandNaam = string.Empty;
        private bool m_AlleenGeselecteerdeRegelsAfdrukken = false;
        private bool m_MiddelenVanuitKostepost = false;
        private bool m_HoofdstukOpNieuwePaginaAfdrukken = false;
        private bool m_RecapitulatieAfdrukken = false;
        private bool m_RecapitulatieOpNieuwePaginaAfdrukken = false;
        private bool m_UrenoverzichtAfdrukken = false;
        private string m_KopVoetBestandNaam = string.Empty;
        private string m_OpmaakNaam = string.Empty;
        /// <summary>
        /// Zero means the first column offered in the sort list, not column zero of the resources.
        /// </summary>
        private int m_SorteerKolom = 0;
        private string m_VolgensCode = string.Empty;

        #region De eigenschappen

        /// <summary>
        /// true als een Middelstaat afgedrukt moet worden
        /// </summary>
        public bool _MiddelstaatAfdrukken
        {
            get
            {
                return m_MiddelstaatAfdrukken;
            }
            set
            {
                m_MiddelstaatAfdrukken = value;
            }
        }

        /// <summary>
        /// true als Tussenkoppen uit een ander bestand gehaald mogen worden.
        /// Dit bestand is dan <see cref="_ReferentieBestandNaam"/>
        /// </summary>
        public bool _TussenKoppenUitReferentieBestandOphalen
        {
            get
            {
                return m_TussenKoppenUitReferentieBestandOphalen;
            }
            set
            {
                m_TussenKoppenUitReferentieBestandOphalen = value;
            }
        }

        /// <summary>
        /// Naam van het begroting bestand waarvan de tussenkoppen ge&#235;mporteerd moeten worden
        /// </summary>
        public string _ReferentieBestandNaam
        {
            get
            {
                return m_ReferentieBestandNaam;
            }
            set
            {
                m_ReferentieBestandNaam = value;
            }
        }

        /// <summary>
        /// true als alléén die regels van de begroting afgedrukt moeten worden,
        /// die in het scherm van tevoren geselecteerd zijn
        /// </summary>
        public bool _AlleenGeselecteerdeRegelsAfdrukken
        {
            get
            {
                return m_AlleenGeselecteerdeRegelsAfdrukken;
            }
            set
            {
                m_AlleenGeselecteerdeRegelsAfdrukken = value;
            }
        }

        /// <summary>
        /// Als deze vlag true is dan moeten de middelen uit de kostenpost ingevuld worden
        /// in plaats van uit de toegewezen regel. Dit is het geval bij "Begroting als Middelstaat Afdrukken"
        /// </summary>
        public bool _MiddelenVanuitKostenpost
        {
            get
            {
                return m_MiddelenVanuitKostepost;
            }
            set
            {
                m_MiddelenVanuitKostepost = value;
            }
        }

        /// <summary>
        /// Kan de gebruiker opgeven of elk hoofdstuk op een nieuwe pagina moet beginnen
        /// </summary>
        public bool _HoofdstukOpNieuwePaginaAfdrukken
        {
            get
            {
                return m_HoofdstukOpNieuwePaginaAfdrukken;
            }
            set
            {
                m_HoofdstukOpNieuwePaginaAfdrukken = value;
            }
        }

        /// <summary>
        /// true als de gebruiker kan opgeven of er een recapitulatie afgedrukt moet worden
        /// </summary>
        public bool _RecapitulatieAfdrukken
        {
            get
            {
                return m_RecapitulatieAfdrukken;
            }
            set
            {
                m_RecapitulatieAfdrukken = value;
            }
        }

        /// <summary>
        /// Kan de gebruiker opgeven of de recapitulatie op een aparte pagina moet worden afgedrukt
        /// </summary>
        public bool _RecapitulatieOpNieuwePaginaAfdrukken
        {
            get
            {
                return m_RecapitulatieOpNieuwePaginaAfdrukken;
            }
            set
            {
                m_RecapitulatieOpNieuwePaginaAfdrukken = value;
            }
        }

        /// <summary>
        /// Hiermee kan de gebruiker opgeven of de begroting als middelstaat uitgebreid met een urenoverizcht
        /// afgedrukt moet worden
        /// </summary>
        public bool _UrenoverzichtAfdrukken
        {
            get { return m_UrenoverzichtAfdrukken; }
            set { m_UrenoverzichtAfdrukken = value; }
        }

        /// <summary>
        /// Hiermee kan de gebruiker de naam opgeven van het bestand met daarin KOP/VOETopmaak definities
        /// </summary>
        public string _KopVoetBestandNaam
        {
            get
            {
                return m_KopVoetBestandNaam;
            }
            set
            {
                m_KopVoetBestandNaam = value;
            }
        }

        /// <summary>
        /// Naam van het opmaak-sjabloon
        /// </summary>
        public string _OpmaakNaam
        {
            get
            {
                return m_OpmaakNaam;
            }
            set
            {
                m_OpmaakNaam = value;
            }
        }

        /// <summary>
        /// Kolom waarop de tussenkoppen gesorteerd moeten worden
        /// </summary>
        public int _SorteerKolom
        {
            get
            {
                return m_SorteerKolom;
            }
            set
            {
                m_SorteerKolom = value;
            }
        }

        /// <summary>
        /// CODE om op te sorteren
        /// </summary>
        public string _VolgensCode
        {
            get
            {
                return m_VolgensCode;
            }
            set
            {
                m_VolgensCode = value;
            }
        }

        /// <summary>
        /// Set directly from the checkbox, so unlike the other flags it can also go back to false.
        /// </summary>
        private bool m_KostenpostZonderCodeOverslaan = false;

        /// <summary>
        /// true als kostenposten zonder code overgeslagen moeten worden
        /// </summary>
        public bool _KostenpostZonderCodeOverslaan
        {
            get
            {
                return m_KostenpostZonderCodeOverslaan;
            }
            set
            {
                m_KostenpostZonderCodeOverslaan = value;
            }
        }

        #endregion
    }
}
