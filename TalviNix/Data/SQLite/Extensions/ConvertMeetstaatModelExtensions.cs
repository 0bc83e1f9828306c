/*
 * Converts measurement-statement models between business-layer objects and SQLite entity models,
 * in both directions. The update path matches entities to business objects by key: model id for
 * models, name for layouts, variables and columns. It removes the keys FindMissingKeys reports,
 * creates entities that are absent and copies the fields across, flattening each grid layout to
 * XML on the way. The convert path rebuilds business models from entities, decoding column format
 * codes and deserializing the layout XML. Each encoding written on one path (format codes, grid
 * coordinates) must stay readable by its counterpart on the other.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Extensions;
using static TalviNix.Data.SQLite.Models.Begroting;
using static TalviNix.BL.Brink.BMeetstaat;
using GridEigenschap = TalviNix.Data.SQLite.Models.GridEigenschap;
using MeetstaatModel = TalviNix.Data.SQLite.Models.MeetstaatModel;
using MeetstaatModelKolom = TalviNix.Data.SQLite.Models.MeetstaatModelKolom;
using MeetstaatModelVariabele = TalviNix.Data.SQLite.Models.MeetstaatModelVariabele;
using MeetstaatOpmaak = TalviNix.Data.SQLite.Models.MeetstaatOpmaak;
using Opmaak = TalviNix.Data.SQLite.Models.Opmaak;

namespace TalviNix.Data.SQLite.Extensions
{
    internal static class ConvertMeetstaatModelExtensions
    {
        /// <summary>
        /// Brings the entity collection in line with the business model list. Entities whose ids
        /// FindMissingKeys reports are removed first. Each business model is then looked up by
        /// _ModelId, created with that id if absent, and fully updated, including its meetstaten
        /// and koppelingen.
        /// </summary>
        internal static void UpdateMeetstaatModellen(this MeetstaatModelCollection meetstaatModellen, IMeetstaatModelVzl meetstaatModelVzl, IList<BMeetstaat> blMeetstaten, ICollection<BMeetstaatKoppeling> blMeetstaatKoppelingen)
        {
            // The business list is copied once so that both the removal pass and the update pass
            // work from the same snapshot.
            var blMeetstaatModellen = meetstaatModelVzl._Modellen.ToList();
            meetstaatModellen.FindMissingKeys(blMeetstaatModellen, bl => bl._ModelId, ef => ef.MeetstaatModelId)
                .ForEach(key => meetstaatModellen.Remove(key));

            blMeetstaatModellen.ForEach(mm =>
            {
                if (!meetstaatModellen.TryGetValue(mm._ModelId, out var meetstaatModel))
                {
                    meetstaatModel = new Models.MeetstaatModel { MeetstaatModelId = mm._ModelId };
                    meetstaatModellen.Add(meetstaatModel);
                }

                meetstaatModel.UpdateMeetstaatModel(mm, blMeetstaten, blMeetstaatKoppelingen);
            });
        }

        /// <summary>
        /// Builds a new business collection holding one converted model per entity. Each conversion
        /// also adds its model to begroting._MeetstaatModelVzl, so every model ends up in both the
        /// returned collection and the begroting.
        /// </summary>
        internal static IMeetstaatModelVzl ConvertToMeetstaatModellen(this ICollection<Models.MeetstaatModel> meetstaatModellen, ICollection<MeetstaatOpmaak> sjablonen, ICollection<Models.Meting> metingen, IBegroting begroting)
        {
            BMeetstaatModelVzl meetstaatModelVzl = new();

            meetstaatModellen.ToList().ForEach(mm =>
            {
                meetstaatModelVzl._Modellen.Add(mm.ConvertToMeetstaatModel(sjablonen, metingen, begroting));
            });

            return meetstaatModelVzl;
        }

        /// <summary>
        /// Encodes the text-conversion setting as a three-letter code that
        /// ConvertToMeetstaatModelKolom reads back. "ABC" and "abc" round-trip exactly. "Abc" and
        /// the empty default both read back as ConversiePlaatsTekst.
        /// </summary>
        private static string MaakFormaatCodeText(EMeetstaatTekstConversie tcv)
        {
            switch (tcv)
            {
                case EMeetstaatTekstConversie.ConversiePlaatsTekst:
                    return "Abc";
                case EMeetstaatTekstConversie.ConversieAlleenHoofdletters:
                    return "ABC";
                case EMeetstaatTekstConversie.ConversieAlleenKleineLetters:
                    return "abc";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds the numeric column format code: position 0 is the calculation mode, then the text
        /// of _Optellen, then _RekenVolgorde. The reader takes the reken volgorde from index 2, so
        /// the layout only holds while OptellenAlsTekst yields exactly one character.
        /// </summary>
        private static string MaakFormaatCodeRekenen(BMeetstaatGetalKolom mgk)
        {
            // "I" is kept for any mode not listed below. On reading it falls into the default
            // branch and becomes meetstaatRekenNiet.
            string ss = "I";
            switch (mgk._MeetstaatRekenen)
            {
                case EMeetstaatRekenen.meetstaatDirectRekenen:
                    ss = "F";
                    break;
                case EMeetstaatRekenen.meetstaatTotaaldatatypeRekenen:
                    ss = "T";
                    break;
                case EMeetstaatRekenen.meetstaatCummulatieveWaarde:
                    ss = "C";
                    break;
            }

            string ss1 = BMeetstaatGetalKolom.OptellenAlsTekst(mgk._Optellen);
            string ss2 = mgk._RekenVolgorde.ToString();
            return ss + ss1 + ss2;
        }

        /// <summary>
        /// Full update that also syncs the model's meetstaten. Variables and columns are synced
        /// before the meetstaten, and the id is set before layout table names are filled in,
        /// because the fallback table name is the id text.
        /// </summary>
        private static void UpdateMeetstaatModel(this MeetstaatModel meetstaatModel, IMeetstaatModel blMeetstaatModel, IList<BMeetstaat> blMeetstaten, ICollection<BMeetstaatKoppeling> blMeetstaatKoppelingen)
        {
            meetstaatModel.MeetstaatOpmaken.UpdateMeetstaatOpmaken(blMeetstaatModel._OpmaakSjablonen?.ToArray());
            meetstaatModel.MeetstaatModelVariabelen.UpdateMeetstaatModelVariabelen(blMeetstaatModel._Variabelen);
            meetstaatModel.MeetstaatModelKolommen.UpdateMeetstaatModelKolommen(blMeetstaatModel._Kolommen);

            meetstaatModel.MeetstaatModelId = blMeetstaatModel._ModelId;

            // Only layouts whose TabelNaam fails IsInvalidMeetstaatModelId get the model id. For
            // model 12, an empty or "0" name becomes "12", while a valid "7" is left alone.
            meetstaatModel.MeetstaatOpmaken.UpdateMeetstaatOpmaakTabelnaam(meetstaatModel.MeetstaatModelId.ToString());
            meetstaatModel.Omschrijving = blMeetstaatModel.Omschrijving;
            meetstaatModel.Datum = blMeetstaatModel._WijzigDatum;
            meetstaatModel.Naam = blMeetstaatModel._Naam;
            meetstaatModel.PrintOpmaak = blMeetstaatModel._PrintOpmaak;
            meetstaatModel.StandaardGekoppeldeKolomId = blMeetstaatModel._StandaardGekoppeldeKolomId;
            meetstaatModel.Toelichting = blMeetstaatModel._Toelichting;
            meetstaatModel.Url = blMeetstaatModel._UrlLink;
            // Only meetstaten whose _Model is this business model are passed on, so each meetstaat
            // lands under the entity of its own model.
            meetstaatModel.Meetstaten.UpdateMeetstaten(blMeetstaten.Where(ms => ms._Model == blMeetstaatModel).ToArray(), blMeetstaatKoppelingen);
        }

        /// <summary>
        /// Lighter update without meetstaten. It leaves MeetstaatModelId and the layout table names
        /// untouched, so it expects an entity that already carries the right id.
        /// </summary>
        internal static void UpdateMeetstaatModel(this MeetstaatModel meetstaatModel, IMeetstaatModel blMeetstaatModel)
        {
            meetstaatModel.MeetstaatOpmaken.UpdateMeetstaatOpmaken(blMeetstaatModel._OpmaakSjablonen?.ToArray());
            meetstaatModel.MeetstaatModelVariabelen.UpdateMeetstaatModelVariabelen(blMeetstaatModel._Variabelen);
            meetstaatModel.MeetstaatModelKolommen.UpdateMeetstaatModelKolommen(blMeetstaatModel._Kolommen);

            meetstaatModel.Omschrijving = blMeetstaatModel.Omschrijving;
            meetstaatModel.Datum = blMeetstaatModel._WijzigDatum;
            meetstaatModel.Naam = blMeetstaatModel._Naam;
            meetstaatModel.PrintOpmaak = blMeetstaatModel._PrintOpmaak;
            meetstaatModel.StandaardGekoppeldeKolomId = blMeetstaatModel._StandaardGekoppeldeKolomId;
            meetstaatModel.Toelichting = blMeetstaatModel._Toelichting;
            meetstaatModel.Url = blMeetstaatModel._UrlLink;
        }

        /// <summary>
        /// A null list leaves the existing layouts unchanged instead of clearing them. Null names
        /// are compared as empty when deciding which entities to remove.
        /// </summary>
        private static void UpdateMeetstaatOpmaken(this MeetstaatModel.MeetstaatOpmaakCollection meetstaatOpmaken, ICollection<BOpmaakSjabloon> opmaakSjablonen)
        {
            if (opmaakSjablonen == null)
            {
                return;
            }

            meetstaatOpmaken.FindMissingKeys(opmaakSjablonen, bl => bl.Naam ?? string.Empty, ef => ef.Naam ?? string.Empty)
                .ForEach(key => meetstaatOpmaken.Remove(key));

            foreach (BOpmaakSjabloon blSjabloon in opmaakSjablonen)
            {
                if (!meetstaatOpmaken.TryGetValue(blSjabloon.Naam, out var meetstaatOpmaak))
                {
                    meetstaatOpmaak = new MeetstaatOpmaak { Naam = blSjabloon.Naam };
                    meetstaatOpmaken.Add(meetstaatOpmaak);
                }

                meetstaatOpmaak.UpdateMeetstaatOpmaak(blSjabloon);
            }
        }

        /// <summary>
        /// Fills in a usable table name on layouts whose current TabelNaam is not a positive
        /// integer.
        /// </summary>
        private static void UpdateMeetstaatOpmaakTabelnaam(this MeetstaatModel.MeetstaatOpmaakCollection meetstaatOpmaken, string tabelNaam)
        {
            foreach (var meetstaatOpmaak in meetstaatOpmaken.Where(x => IsInvalidMeetstaatModelId(x.TabelNaam)))
            {
                meetstaatOpmaak.TabelNaam = tabelNaam;
            }
        }

        /// <summary>
        /// Copies the layout's scalar fields. EigenschappenXml is regenerated only when the
        /// template carries an Opmaak, so a template without one keeps the XML the entity already
        /// has.
        /// </summary>
        internal static void UpdateOpmaak(this Opmaak opmaak, BOpmaakSjabloon opmaakSjabloon)
        {
            opmaak.Naam = opmaakSjabloon.Naam;
            opmaak.Omschrijving = opmaakSjabloon.Omschrijving;
            opmaak.TabelSoort = opmaakSjabloon.TabelSoort;
            opmaak.TabelNaam = opmaakSjabloon.TabelNaam;
            opmaak.Sneltoets = opmaakSjabloon.Sneltoets;

            if (opmaakSjabloon.Opmaak != null)
            {
                opmaak.EigenschappenXml = CreateEigenschappenXml(opmaakSjabloon.Opmaak, opmaakSjabloon.IsModelSjabloon);
            }
        }

        /// <summary>
        /// Applies the shared layout copy, then replaces the copied TabelNaam with the linked
        /// model's id when that id is positive. With model id 5, TabelNaam becomes "5" whatever the
        /// template said.
        /// </summary>
        internal static void UpdateMeetstaatOpmaak(this MeetstaatOpmaak meetstaatOpmaak, BOpmaakSjabloon opmaakSjabloon)
        {
            UpdateOpmaak(meetstaatOpmaak, opmaakSjabloon);

            if (meetstaatOpmaak.MeetstaatModel?.MeetstaatModelId > 0)
            {
                meetstaatOpmaak.TabelNaam = meetstaatOpmaak.MeetstaatModel.MeetstaatModelId.ToString();
            }
        }

        /// <summary>
        /// Full conversion: builds the business model, its variables, columns and "mst" layouts,
        /// then converts the model's meetstaten against the begroting.
        /// </summary>
        private static IMeetstaatModel ConvertToMeetstaatModel(this MeetstaatModel meetstaatModel, ICollection<MeetstaatOpmaak> sjablonen, ICollection<Models.Meting> metingen, IBegroting begroting)
        {
            BMeetstaatModel newMeetstaatModel = new(meetstaatModel.MeetstaatModelId, meetstaatModel.Naam,
                                                    meetstaatModel.Omschrijving, meetstaatModel.Toelichting,
                                                    meetstaatModel.Url, meetstaatModel.StandaardGekoppeldeKolomId,
                                                    meetstaatModel.PrintOpmaak, meetstaatModel.Datum);

            meetstaatModel.MeetstaatModelVariabelen.ToList().ForEach(mmv =>
            {
                // Stored decimal values are turned into doubles for the business variable. Waarde
                // is set after construction because the constructor only takes the default value.
                BMeetstaatModelVariabele bmmv = new(mmv.Naam, mmv.Omschrijving, Convert.ToDouble(mmv.StandaardWaarde))
                { _Waarde = Convert.ToDouble(mmv.Waarde) };
                newMeetstaatModel._Variabelen.Add(bmmv);
            });

            meetstaatModel.MeetstaatModelKolommen.ConvertToMeetstaatModelKolommen().ToList().ForEach(msk =>
            {
                newMeetstaatModel._Kolommen.Add(msk);
            });

            // Layouts belong to this model when their TabelSoort is "mst" and TabelNaam parses to
            // the model id. The && means only "mst" rows are parsed. A null name converts to 0,
            // and a non-numeric one makes Convert.ToInt32 throw FormatException.
            sjablonen.Where(s => s.TabelSoort == "mst" &&
                                 Convert.ToInt32(s.TabelNaam) == newMeetstaatModel._ModelId).ToList().ForEach(s =>
            {
                newMeetstaatModel.OpmaakToevoegen(s.ConvertToSjabloon());
            });

            // The model is registered in the begroting before its meetstaten are converted, since
            // each meetstaat conversion receives begroting._MeetstaatModelVzl to resolve its
            // model.
            begroting._MeetstaatModelVzl._Modellen.Add(newMeetstaatModel);
            meetstaatModel.Meetstaten.ToList().ForEach(m => m.ConvertToMeetstaat(begroting._MeetstaatModelVzl, metingen, begroting));

            return newMeetstaatModel;
        }

        /// <summary>
        /// Conversion without meetstaten or begroting. Layouts are matched on the entity's
        /// MeetstaatModelId rather than on a parsed TabelNaam.
        /// </summary>
        internal static IMeetstaatModel ConvertToMeetstaatModel(this MeetstaatModel meetstaatModel, ICollection<MeetstaatOpmaak> sjablonen)
        {
            BMeetstaatModel newMeetstaatModel = new(meetstaatModel.MeetstaatModelId, meetstaatModel.Naam,
                                                    meetstaatModel.Omschrijving, meetstaatModel.Toelichting,
                                                    meetstaatModel.Url, meetstaatModel.StandaardGekoppeldeKolomId,
                                                    meetstaatModel.PrintOpmaak, meetstaatModel.Datum);

            meetstaatModel.MeetstaatModelVariabelen.ToList().ForEach(mmv =>
            {
                BMeetstaatModelVariabele bmmv = new(mmv.Naam, mmv.Omschrijving, Convert.ToDouble(mmv.StandaardWaarde))
                { _Waarde = Convert.ToDouble(mmv.Waarde) };
                newMeetstaatModel._Variabelen.Add(bmmv);
            });

            meetstaatModel.MeetstaatModelKolommen.ConvertToMeetstaatModelKolommen().ToList().ForEach(msk =>
            {
                newMeetstaatModel._Kolommen.Add(msk);
            });

            sjablonen.Where(s => s.TabelSoort == "mst" &&
                                 s.MeetstaatModelId == newMeetstaatModel._ModelId).ToList().ForEach(s =>
            {
                newMeetstaatModel.OpmaakToevoegen(s.ConvertToSjabloon());
            });

            return newMeetstaatModel;
        }

        /// <summary>
        /// Date, boolean and unknown column types convert to null and are dropped here, so the
        /// business model only holds numeric and text columns. The result is lazy and is evaluated
        /// when the caller enumerates it.
        /// </summary>
        private static IEnumerable<BMeetstaatKolom> ConvertToMeetstaatModelKolommen(this IEnumerable<MeetstaatModelKolom> meetstaatModelKolommen)
        {
            return meetstaatModelKolommen.Select(mmk => mmk.ConvertToMeetstaatModelKolom()).Where(mmk => mmk != null).Cast<BMeetstaatKolom>();
        }

        private static BMeetstaatKolom ConvertToMeetstaatModelKolom(this MeetstaatModelKolom meetstaatModelKolom)
        {
            switch (meetstaatModelKolom.KolomType)
            {
                case EMeetstaatDatatype.DatatypeGetal:
                    // Decodes the code written by MaakFormaatCodeRekenen. The first character
                    // picks the mode, for example 'T' means total-datatype calculation and an
                    // unknown letter means no calculation. Position 1 onward is handed to
                    // MaakOptellen, and index 2 is the reken volgorde. A null code gives
                    // meetstaatRekenNiet and reken volgorde '0'.
                    BMeetstaatGetalKolom bGetalKolom = new(meetstaatModelKolom.Number, meetstaatModelKolom.Naam, meetstaatModelKolom.Formule)
                    {
                        _MeetstaatRekenen = meetstaatModelKolom.FormaatCode?[0] switch
                        {
                            'F' => EMeetstaatRekenen.meetstaatDirectRekenen,
                            'T' => EMeetstaatRekenen.meetstaatTotaaldatatypeRekenen,
                            'C' => EMeetstaatRekenen.meetstaatCummulatieveWaarde,
                            _ => EMeetstaatRekenen.meetstaatRekenNiet
                        },
                        _Optellen = BMeetstaatGetalKolom.MaakOptellen(meetstaatModelKolom.FormaatCode, 1),
                        _RekenVolgorde = meetstaatModelKolom.FormaatCode?[2] ?? '0'
                    };

                    return bGetalKolom;

                case EMeetstaatDatatype.DatatypeTekst:
                    // A null mask becomes empty. Only the exact codes "ABC" and "abc" select a
                    // case conversion; anything else, including null, gives ConversiePlaatsTekst.
                    BMeetstaatTekstKolom bTekstKolom = new(meetstaatModelKolom.Number, meetstaatModelKolom.Naam, meetstaatModelKolom.Masker ?? string.Empty)
                    {
                        _MeetstaatTekstConversie = meetstaatModelKolom.FormaatCode switch
                        {
                            "ABC" => EMeetstaatTekstConversie.ConversieAlleenHoofdletters,
                            "abc" => EMeetstaatTekstConversie.ConversieAlleenKleineLetters,
                            _ => EMeetstaatTekstConversie.ConversiePlaatsTekst
                        }
                    };

                    return bTekstKolom;

                case EMeetstaatDatatype.DatatypeDatum:
                case EMeetstaatDatatype.DatatypeBoolean:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Syncs variables by name: reported names are removed, and missing ones are created and
        /// then overwritten with the business values.
        /// </summary>
        private static void UpdateMeetstaatModelVariabelen(this MeetstaatModel.MeetstaatModelVariabeleCollection meetstaatModelVariabelen, ICollection<BMeetstaatModelVariabele> blMeetstaatModelVariabelen)
        {
            meetstaatModelVariabelen.FindMissingKeys(blMeetstaatModelVariabelen, bl => bl._Naam, ef => ef.Naam)
                .ForEach(key => meetstaatModelVariabelen.Remove(key));

            foreach (BMeetstaatModelVariabele blMmv in blMeetstaatModelVariabelen)
            {
                if (!meetstaatModelVariabelen.TryGetValue(blMmv._Naam, out var MeetstaatModelVariabele))
                {
                    MeetstaatModelVariabele = new MeetstaatModelVariabele { Naam = blMmv._Naam };
                    meetstaatModelVariabelen.Add(MeetstaatModelVariabele);
                }

                MeetstaatModelVariabele.UpdateMeetstaatModelVariabele(blMmv);
            }
        }

        /// <summary>
        /// Convert.ToDecimal throws OverflowException for doubles outside the decimal range, NaN or
        /// infinity, so such values stop the whole update.
        /// </summary>
        private static void UpdateMeetstaatModelVariabele(this MeetstaatModelVariabele meetstaatModelVariabele, BMeetstaatModelVariabele blMeetstaatModelVariabele)
        {
            meetstaatModelVariabele.Omschrijving = blMeetstaatModelVariabele._Omschrijving;
            meetstaatModelVariabele.Naam = blMeetstaatModelVariabele._Naam;
            meetstaatModelVariabele.Waarde = Convert.ToDecimal(blMeetstaatModelVariabele._Waarde);
            meetstaatModelVariabele.StandaardWaarde = Convert.ToDecimal(blMeetstaatModelVariabele._StandaardWaarde);
        }

        /// <summary>
        /// Syncs columns by name, treating a null name as empty when choosing which entities to
        /// remove.
        /// </summary>
        private static void UpdateMeetstaatModelKolommen(this MeetstaatModel.MeetstaatModelKolomCollection meetstaatModelKolommen, IList<BMeetstaatKolom> blMeetstaatKolommen)
        {
            meetstaatModelKolommen.FindMissingKeys(blMeetstaatKolommen, bl => bl._Naam ?? string.Empty, ef => ef.Naam ?? string.Empty)
                .ForEach(key => meetstaatModelKolommen.Remove(key));

            foreach (BMeetstaatKolom blEg in blMeetstaatKolommen)
            {
                if (!meetstaatModelKolommen.TryGetValue(blEg._Naam, out var meetstaatModelKolom))
                {
                    meetstaatModelKolom = new MeetstaatModelKolom { Naam = blEg._Naam };
                    meetstaatModelKolommen.Add(meetstaatModelKolom);
                }

                meetstaatModelKolom.UpdateMeetstaatModelKolom(blEg);
            }
        }

        /// <summary>
        /// The casts below rely on _Datatype matching the concrete class. A numeric-typed column
        /// that is not a BMeetstaatGetalKolom would throw InvalidCastException.
        /// </summary>
        private static void UpdateMeetstaatModelKolom(this MeetstaatModelKolom meetstaatModelKolom, BMeetstaatKolom blMeetstaatKolom)
        {
            meetstaatModelKolom.Number = blMeetstaatKolom._Id;
            meetstaatModelKolom.KolomType = blMeetstaatKolom._Datatype;
            meetstaatModelKolom.Naam = blMeetstaatKolom._Naam;

            switch (blMeetstaatKolom._Datatype)
            {
                default:
                    break;

                case EMeetstaatDatatype.DatatypeGetal:
                    BMeetstaatGetalKolom bGetalKolom = (BMeetstaatGetalKolom)blMeetstaatKolom;
                    meetstaatModelKolom.Formule = bGetalKolom._Formule;
                    meetstaatModelKolom.FormaatCode = MaakFormaatCodeRekenen(bGetalKolom);
                    break;

                case EMeetstaatDatatype.DatatypeTekst:
                    BMeetstaatTekstKolom bTekstKolom = (BMeetstaatTekstKolom)blMeetstaatKolom;
                    meetstaatModelKolom.FormaatCode = MaakFormaatCodeText(bTekstKolom._MeetstaatTekstConversie);
                    break;
            }
        }

        /// <summary>
        /// Flattens a grid layout into GridEigenschap records of (id, row, column, value) and
        /// serializes the list as single-line XML. Negative or offset positions mark what a record
        /// belongs to. (-1,-1) is the table, (line,-3) a table head line, and (-1,col) a column.
        /// (line,col) is a column head line or a row cell, (row,-1) a row, and (rowtype,-2) a row
        /// type. (rowtype,1000+col) is a column inside a row type.
        /// </summary>
        private static string CreateEigenschappenXml(BTabelOpmaak opmaak, bool isModelSjabloon)
        {
            var modelEigenschappen = new List<GridEigenschap>();

            opmaak._Eigenschappen._Vzl.ToList().ForEach(e => modelEigenschappen.Add(new GridEigenschap(e._Id, -1, -1, e.GeefStringWaarde())));
            ListDictionary kpVzl = opmaak._Kop;
            foreach (int ls in kpVzl.Keys)
            {
                foreach (BToegepasteGridEigenschap bTgeKop in (BEgsVzl)kpVzl[ls])
                {
                    // Table head line properties use column -3 to keep them apart from
                    // column-level (-1) and row-type (-2) records.
                    modelEigenschappen.Add(new GridEigenschap(bTgeKop._Id, ls, -3, bTgeKop.GeefStringWaarde()));
                }
            }

            for (int kolom = 0; kolom < opmaak.AantalKolommen(); kolom++)
            {
                BOpmaakKolom bgk = opmaak.GeefKolom(kolom);

                // Model templates store no per-column data at all: number, datatype, width, head
                // lines and column properties are all skipped.
                if (!isModelSjabloon)
                {
                    modelEigenschappen.Add(new GridEigenschap(EgsID.bsoKolomNummer, -1, kolom, bgk._TabelKolomNr.ToString()));
                    modelEigenschappen.Add(new GridEigenschap(EgsID.bsoKolomDatatype, -1, kolom, bgk._Datatype.MaakDla()));

                    // Widths below 2 are raised to 2 before the width property is written.
                    if (bgk._Breedte < 2)
                    {
                        bgk._Breedte = 2;
                    }

                    modelEigenschappen.Add(new GridEigenschap(bgk._TGEBreedte._Id, -1, kolom, bgk._TGEBreedte.GeefStringWaarde()));

                    foreach (int lk in bgk._Kop.Keys)
                    {
                        foreach (BToegepasteGridEigenschap bTgeKop in bgk.GeefKopRegelEigenschappen(lk))
                        {
                            modelEigenschappen.Add(new GridEigenschap(bTgeKop._Id, lk, kolom, bTgeKop.GeefStringWaarde()));
                        }
                    }

                    foreach (BToegepasteGridEigenschap bTgeKolom in bgk._Eigenschappen)
                    {
                        modelEigenschappen.Add(new GridEigenschap(bTgeKolom._Id, -1, kolom, bTgeKolom.GeefStringWaarde()));
                    }
                }
            }

            for (int rij = 0; rij < opmaak.AantalRijen(); rij++)
            {
                // Row properties are written with column -1 and cell properties with the real
                // column number, both under the row index.
                BOpmaakRij bGridRij = opmaak.GeefRij(rij, false);
                int kolom = -1;
                foreach (BToegepasteGridEigenschap bTgeKolom in bGridRij._Eigenschappen)
                {
                    modelEigenschappen.Add(new GridEigenschap(bTgeKolom._Id, rij, kolom, bTgeKolom.GeefStringWaarde()));
                }

                foreach (int kolomNr in bGridRij._Kolommen.Keys)
                {
                    var bEgsVzl = bGridRij.GeefKolomEigenschappen(kolomNr, false);

                    // Columns without a property set are skipped.
                    if (bEgsVzl != null)
                    {
                        foreach (BToegepasteGridEigenschap bTgeKolom in bEgsVzl)
                        {
                            modelEigenschappen.Add(new GridEigenschap(bTgeKolom._Id, rij, kolomNr, bTgeKolom.GeefStringWaarde()));
                        }
                    }
                }
            }

            for (int rijSoort = 0; rijSoort < opmaak.AantalRijSoorten(); rijSoort++)
            {
                BOpmaakRijSoort bGridRijSoort = opmaak.GeefRijSoort(rijSoort);
                char rs = bGridRijSoort._RijSoort;
                // The row type character is stored as its numeric code in the row position. For
                // type 'A', row is 65 and column is -2.
                modelEigenschappen.Add(new GridEigenschap(bGridRijSoort._TGENaam._Id, rs, -2, bGridRijSoort._TGENaam.GeefStringWaarde()));

                foreach (BToegepasteGridEigenschap bTgeRijSoort in bGridRijSoort._Eigenschappen)
                {
                    modelEigenschappen.Add(new GridEigenschap(bTgeRijSoort._Id, rs, -2, bTgeRijSoort.GeefStringWaarde()));
                }

                foreach (int kolomNr in bGridRijSoort._Kolommen.Keys)
                {
                    var bEgsVzl = bGridRijSoort.GeefKolomEigenschappen(kolomNr, false);

                    if (bEgsVzl != null)
                    {
                        foreach (BToegepasteGridEigenschap bTgeKolom in bEgsVzl)
                        {
                            // Columns inside a row type are offset by 1000 so they cannot collide
                            // with the -2 row-type marker. Column 3 is stored as 1003.
                            int iRij = 1000 + kolomNr;
                            modelEigenschappen.Add(new GridEigenschap(bTgeKolom._Id, rs, iRij, bTgeKolom.GeefStringWaarde()));
                        }
                    }
                }
            }
            using StringWriter sw = new();
            using XmlWriter xw = XmlWriter.Create(sw, new XmlWriterSettings { Indent = false, NewLineOnAttributes = false });
            // The serializer type must match the one used in ConvertToSjabloon, or the stored XML
            // cannot be read back.
            XmlSerializer serializer = new(typeof(List<GridEigenschap>));
            serializer.Serialize(xw, modelEigenschappen);
            return sw.ToString();
        }

        /// <summary>
        /// The Select is lazy, so every enumeration deserializes the XML again.
        /// </summary>
        internal static IEnumerable<BOpmaakSjabloon> ConvertToOpmaakSjablonen(this ICollection<Opmaak> opmaken)
        {
            return opmaken.Select(o => o.ConvertToSjabloon());
        }

        /// <summary>
        /// Rebuilds the grid by replaying each stored property through VerwerkEigenschap, which
        /// takes the column before the row. A null EigenschappenXml makes the StringReader throw
        /// ArgumentNullException. The resulting template's table name is the linked model's id, not
        /// the stored TabelNaam, so MeetstaatModel must be loaded.
        /// </summary>
        private static BOpmaakSjabloon ConvertToSjabloon(this MeetstaatOpmaak meetstaatOpmaak)
        {
            BTabelOpmaak tabelOpmaak = new(meetstaatOpmaak.Naam);
            XmlSerializer mySerializer = new(typeof(List<GridEigenschap>));
            using StringReader sr = new(meetstaatOpmaak.EigenschappenXml);

            (mySerializer.Deserialize(sr) as List<GridEigenschap>)?.ForEach(ge =>
            {
                tabelOpmaak.VerwerkEigenschap(BToegepasteGridEigenschap.MaakTGE(ge.Id, ge.Waarde), ge.Kolom, ge.Rij);
            });

            return new BOpmaakSjabloon(meetstaatOpmaak.OpmaakId, meetstaatOpmaak.Naam, meetstaatOpmaak.Omschrijving, meetstaatOpmaak.Sneltoets, meetstaatOpmaak.TabelSoort, meetstaatOpmaak.MeetstaatModel.MeetstaatModelId.ToString())
            {
                Opmaak = tabelOpmaak
            };
        }

        /// <summary>
        /// Same replay as the meetstaat variant, but the template keeps the entity's own TabelNaam.
        /// </summary>
        private static BOpmaakSjabloon ConvertToSjabloon(this Opmaak opmaak)
        {
            BTabelOpmaak tabelOpmaak = new(opmaak.Naam);
            XmlSerializer mySerializer = new(typeof(List<GridEigenschap>));
            using StringReader sr = new(opmaak.EigenschappenXml);

            (mySerializer.Deserialize(sr) as List<GridEigenschap>)?.ForEach(ge =>
            {
                tabelOpmaak.VerwerkEigenschap(BToegepasteGridEigenschap.MaakTGE(ge.Id, ge.Waarde), ge.Kolom, ge.Rij);
            });

            return new BOpmaakSjabloon(opmaak.OpmaakId, opmaak.Naam, opmaak.Omschrijving, opmaak.Sneltoets, opmaak.TabelSoort, opmaak.TabelNaam)
            {
                Opmaak = tabelOpmaak
            };
        }

        /// <summary>
        /// True when the text is null, empty, not an integer, or not positive. "12" is valid, while
        /// "0", "-5" and "abc" are invalid.
        /// </summary>
        internal static bool IsInvalidMeetstaatModelId(string tabelNaam)
        {
            return string.IsNullOrEmpty(tabelNaam) || (int.TryParse(tabelNaam, out int MeetstaatModelId) == false || MeetstaatModelId <= 0);
        }
    }
}
