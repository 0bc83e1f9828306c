/*
 * Builds an IMeetstaatModel from an Mdl row, adding a column for each Mmk child and a variable for
 * each Mmv child. The column kind comes from the column id. The encoded strings dla and fml are
 * then parsed into calculation, summing and text settings. Missing text fields become empty
 * strings first, so the parsers below never see null.
 */
using TalviNix.BL.Brink;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class MdlExtensions
{
    public static IMeetstaatModel AsBMeetstaatModel(this Models.Mdl mdl)
    {
        BMeetstaatModel bMeetstaatModel = new BMeetstaatModel(mdl.Mid, mdl.Nme, mdl.Oms, mdl.Tlt, mdl.Url, (int)mdl.Sgk, mdl.Pom, mdl.Dtm);
        // Either child collection may be null; the model is then returned without columns or
        // without variables.
        if (mdl.Mmk != null)
        {
            foreach (Models.Mmk item in mdl.Mmk)
            {
                // The null-to-empty replacements matter: MaakMeetstaatRekenen reads dla.Length and
                // MaakMeetstaatTekstConversie switches on dla.
                BMeetstaatKolom bMeetstaatKolom = MaakMeetstaatKolom(item.Mki, item.Nme ?? "", item.Dla ?? "", item.Fml ?? "", item.Msk ?? "");
                // Ids whose datatype is neither number nor text yield null and are skipped.
                if (bMeetstaatKolom != null)
                {
                    bMeetstaatModel.KolomToevoegen(bMeetstaatKolom, bCalculerenAchteraf: false);
                }
            }
        }
        if (mdl.Mmv != null)
        {
            foreach (Models.Mmv item2 in mdl.Mmv)
            {
                // Wde is a decimal column cast to double.
                BMeetstaatModelVariabele item = new BMeetstaatModelVariabele(item2.Nme, item2.Oms, (double)item2.Wde);
                bMeetstaatModel.VariabeleToevoegen(item);
            }
        }
        return bMeetstaatModel;
    }

    private static BMeetstaatKolom MaakMeetstaatKolom(int kolomId, string naam, string dla, string formule, string masker)
    {
        // The datatype depends on the id alone, not on the stored name or formula; for a number
        // column the fml string is the formula, for a text column it holds the include and exclude
        // rule.
        switch (BMeetstaatKolom.GeefDatatype(kolomId))
        {
            case EMeetstaatDatatype.DatatypeGetal:
            {
                BMeetstaatGetalKolom bMeetstaatGetalKolom = new BMeetstaatGetalKolom(kolomId, naam, formule);
                MaakMeetstaatRekenen(dla, bMeetstaatGetalKolom);
                return bMeetstaatGetalKolom;
            }
            case EMeetstaatDatatype.DatatypeTekst:
            {
                BMeetstaatTekstKolom bMeetstaatTekstKolom = new BMeetstaatTekstKolom(kolomId, naam, masker)
                {
                    _MeetstaatTekstConversie = MaakMeetstaatTekstConversie(dla)
                };
                LeesIUS(formule, bMeetstaatTekstKolom);
                return bMeetstaatTekstKolom;
            }
            default:
                return null;
        }
    }

    private static void MaakMeetstaatRekenen(string dla, BMeetstaatGetalKolom mgk)
    {
        // Only a dla of exactly three characters is read; any other length leaves the column's
        // calculation fields unchanged.
        if (mgk != null && dla.Length == 3)
        {
            // The setting starts at meetstaatRekenNiet, so a first character other than F, T or C
            // keeps that value.
            mgk._MeetstaatRekenen = EMeetstaatRekenen.meetstaatRekenNiet;
            switch (dla[0])
            {
                case 'F':
                    mgk._MeetstaatRekenen = EMeetstaatRekenen.meetstaatDirectRekenen;
                    break;
                case 'T':
                    mgk._MeetstaatRekenen = EMeetstaatRekenen.meetstaatTotaaldatatypeRekenen;
                    break;
                case 'C':
                    mgk._MeetstaatRekenen = EMeetstaatRekenen.meetstaatCummulatieveWaarde;
                    break;
            }
            // For example, with dla "Txy", T picks meetstaatTotaaldatatypeRekenen, MaakOptellen
            // receives the string and index 1, and _RekenVolgorde becomes 'y'.
            mgk._Optellen = BMeetstaatGetalKolom.MaakOptellen(dla, 1);
            mgk._RekenVolgorde = dla[2];
        }
    }

    private static EMeetstaatTekstConversie MaakMeetstaatTekstConversie(string dla)
    {
        // The match is case-sensitive and exact, so "" or "aBc" falls back to the same result as
        // "Abc".
        return dla switch
        {
            "Abc" => EMeetstaatTekstConversie.ConversieEersteLetterHoofdletter, 
            "ABC" => EMeetstaatTekstConversie.ConversieAlleenHoofdletters, 
            "abc" => EMeetstaatTekstConversie.ConversieAlleenKleineLetters, 
            _ => EMeetstaatTekstConversie.ConversieEersteLetterHoofdletter, 
        };
    }

    private static void LeesIUS(string ius, BMeetstaatTekstKolom mtk)
    {
        // A null value or a single character sets nothing.
        if (ius == null || ius.Length <= 1)
        {
            return;
        }
        // The first character chooses the field and the rest is stored: "iAB" sets _Insluiten to
        // "AB", "uAB" sets _Uitsluiten to "AB", and any other first character is ignored.
        if (ius[0] == 'i')
        {
            mtk._Insluiten = ius.Substring(1);
        }
        else if (ius[0] == 'u')
        {
            mtk._Uitsluiten = ius.Substring(1);
        }
    }
}
