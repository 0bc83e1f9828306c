/*
 * Holds one report line of a multi-year maintenance plan. It is built from a BRapportDataRegel,
 * and its base total is bedrag × hndhoevh × ondhoevh. VerwerkPlanning then spreads that total,
 * indexed per year, over the years after the completion year. It uses single-year fields jaar_1 to
 * jaar_20 and five-year buckets from jaar_21_25 to jaar_46_50. Neither constructor sets
 * hoofdstukcode or hoofdstukoms.
 */
namespace TalviNix.UI.MJOBRapportage
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Een regel voor een bepaald jaar uit een MJOB-rapport
    /// </summary>
    internal class BRapportMJOBRegel
    {        
        /// <summary>
        /// Not assigned anywhere in this class, so these stay null unless something outside sets
        /// them.
        /// </summary>
        public string hoofdstukcode { get; set; }
        public string hoofdstukoms { get; set; }
        public int bgrregelnr { get; set; }
        public int ondregelnr { get; set; }
        public int niveau { get; set; }
        public string bgrcode { get; set; }
        public string bgroms { get; set; }
        public string ondcode { get; set; }
        public double ondhoevh { get; set; }
        public string ondeenh { get; set; }
        public double hndhoevh { get; set; }
        public string hndcode { get; set; }
        public string hndoms { get; set; }
        public string hndeenh { get; set; }
        public int cyclus { get; set; }
        public double bedrag { get; set; }
        public double drktot { get; set; }
        public double totaal { get; set; }
        /// <summary>
        /// After VerwerkPlanning this holds the earliest planned year. It stays 0 when the planning
        /// is null or empty.
        /// </summary>
        public short uitvjaar { get; set; }
        /// <summary>
        /// jaar_N is the indexed amount for the year exactly N years after the completion year. A
        /// duplicate planning year assigns it again with the same value.
        /// </summary>
        public double jaar_1 { get; set; }
        public double jaar_2 { get; set; }
        public double jaar_3 { get; set; }
        public double jaar_4 { get; set; }
        public double jaar_5 { get; set; }
        public double jaar_6 { get; set; }
        public double jaar_7 { get; set; }
        public double jaar_8 { get; set; }
        public double jaar_9 { get; set; }
        public double jaar_10 { get; set; }
        public double jaar_11 { get; set; }
        public double jaar_12 { get; set; }
        public double jaar_13 { get; set; }
        public double jaar_14 { get; set; }
        public double jaar_15 { get; set; }
        public double jaar_16 { get; set; }
        public double jaar_17 { get; set; }
        public double jaar_18 { get; set; }
        public double jaar_19 { get; set; }
        public double jaar_20 { get; set; }
        /// <summary>
        /// The five-year buckets add up with +=, so several planned years within one range are
        /// summed.
        /// </summary>
        public double jaar_21_25 { get; set; }
        public double jaar_26_30 { get; set; }
        public double jaar_31_35 { get; set; }
        public double jaar_36_40 { get; set; }
        public double jaar_41_45 { get; set; }
        public double jaar_46_50 { get; set; }

        /// <summary>
        /// niet zichtbaar geconstrueerd
        /// </summary>
        private BRapportMJOBRegel() { }       
        
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dataRegel"></param>
        internal BRapportMJOBRegel(BRapportDataRegel dataRegel)
        {
            this.bgrregelnr = dataRegel._BgrRegelNr;
            this.ondregelnr = dataRegel._OndRegelNr;
            this.niveau     = dataRegel._Niveau;
            this.bgrcode    = dataRegel._BgrCode;
            this.bgroms     = dataRegel._BgrOms;
            this.ondcode    = dataRegel._OndCode;
            this.ondhoevh   = dataRegel._OndHoevh;
            this.ondeenh    = dataRegel._OndEenh;
            this.hndhoevh   = dataRegel._HndHoevh;
            this.hndcode    = dataRegel._HndCode;
            this.hndoms     = dataRegel._HndOms;
            this.hndeenh    = dataRegel._HndEenh;
            this.cyclus     = dataRegel._Cyclus;
            this.drktot     = dataRegel._Drktot;
            this.bedrag     = dataRegel._Bedrag;
            // Unindexed base amount. For example, bedrag 10, hndhoevh 2 and ondhoevh 3 give 60.
            this.totaal     = dataRegel._Bedrag * dataRegel._HndHoevh * dataRegel._OndHoevh;
        }
    
        /// <summary>
        /// verwerken planning
        /// </summary>
        /// <param name="planning"></param>
        /// <param name="opleveringsjaar"></param>
        /// <param name="peiljaar"></param>
        /// <param name="indexPerc"></param>
        internal void VerwerkPlanning(List<int> planning, int opleveringsjaar, int peiljaar, float indexPerc)
        {
            // A null or empty planning leaves uitvjaar and every year field unchanged.
            if ((planning == null) || (planning.Count == 0))
                return;

            // Sorts the caller's list in place, so that planning[0] is the earliest year.
            planning.Sort();
            
            this.uitvjaar = (short)planning[0];
            // The number of years between the reference year and the completion year. It is added
            // to every exponent below, so indexing counts from the reference year.
            int peildatum_opleveringsjaar = opleveringsjaar - peiljaar;
            // For example, indexPerc 2.5 gives a factor of 1.025.
            double indexFactor = 1 + ((double)indexPerc / 100);

            foreach (int uitvjaar in planning)
            {
                // The offset from the completion year picks the field. Offsets of zero or less,
                // and offsets above 50, match no case and are ignored. For example, take
                // completion year 2020, reference year 2018, planned year 2023 and index 2.5. That
                // is case 3, so jaar_3 = totaal × 1.025^(2+3).
                switch (uitvjaar - opleveringsjaar)
                {
                    case 1: this.jaar_1 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 1)); break;
                    case 2: this.jaar_2 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 2)); break;
                    case 3: this.jaar_3 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 3)); break;
                    case 4: this.jaar_4 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 4)); break;
                    case 5: this.jaar_5 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 5)); break;
                    case 6: this.jaar_6 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 6)); break;
                    case 7: this.jaar_7 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 7)); break;
                    case 8: this.jaar_8 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 8)); break;
                    case 9: this.jaar_9 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 9)); break;
                    case 10: this.jaar_10 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 10)); break;
                    case 11: this.jaar_11 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 11)); break;
                    case 12: this.jaar_12 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 12)); break;
                    case 13: this.jaar_13 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 13)); break;
                    case 14: this.jaar_14 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 14)); break;
                    case 15: this.jaar_15 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 15)); break;
                    case 16: this.jaar_16 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 16)); break;
                    case 17: this.jaar_17 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 17)); break;
                    case 18: this.jaar_18 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 18)); break;
                    case 19: this.jaar_19 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 19)); break;
                    case 20: this.jaar_20 = this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + 20)); break;
                    
                    //Jaar 21...25
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                        // The exponent uses the actual offset of each planned year. So years 22
                        // and 24 are each indexed for their own year before being added into the
                        // bucket.
                        this.jaar_21_25 += this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + (uitvjaar - opleveringsjaar)));
                        break;
                    //Jaar 26...30
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                        this.jaar_26_30 += this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + (uitvjaar - opleveringsjaar)));
                        break;
                    //Jaar 31...35
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                        this.jaar_31_35 += this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + (uitvjaar - opleveringsjaar)));
                        break;
                    //Jaar 36...40
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                        this.jaar_36_40 += this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + (uitvjaar - opleveringsjaar)));
                        break;
                    //Jaar 41...45
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                        this.jaar_41_45 += this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + (uitvjaar - opleveringsjaar)));
                        break;
                    //Jaar 46...50
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                        this.jaar_46_50 += this.totaal * Math.Pow(indexFactor, (peildatum_opleveringsjaar + (uitvjaar - opleveringsjaar)));
                        break;
                }
            }
        }
    }
}
