/*
 * Writes the optional columns of a measurement model to SQL Server in blocks of ten through the
 * schrijfMmkBlok procedure. Each block starts with @docid and the model id. It is followed by five
 * parameters per slot, and any unused slots at the end are padded with empty values.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace TalviNix.Data.MSSQL;

internal class MeetstaatModelKolommenSchrijver
{
  private const int c_SchrijfBlokgrootte = 10;
  /// <summary>
  /// These lengths set the declared size of the NVarChar parameters for name, data-type code and
  /// mask. The formula parameter has no declared size.
  /// </summary>
  private const int c_NaamLengte = 38;
  private const int c_DataTypeLengte = 3;
  private const int c_MaskerLengte = 38;

  private readonly IDocIdBepaler _docIdBepaler;
  private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
  private readonly List<SqlParameter> _sqlParameters = new();

  public MeetstaatModelKolommenSchrijver(IDocIdBepaler docIdBepaler)
  {
    _docIdBepaler = docIdBepaler;
  }

  public void SchrijfKolommen(IMeetstaatModel model)
  {
    var index = 0;
    foreach (var kolom in model._Kolommen)
    {
      // Mandatory columns are skipped, so only the other columns reach the procedure.
      if (!kolom._Verplicht)
      {
        SchrijfKolom(ref index, model._ModelId, kolom);
      }
    }

    // Flushes the last, partly filled block. If no optional column was queued, nothing is sent.
    SchrijfKolom(ref index, model._ModelId, null);
  }

  private void SchrijfKolom(ref int index, int modelId, BMeetstaatKolom? kolom)
  {
    // A block runs when the eleventh column arrives or at the final null call. For example, 4
    // optional columns give one call with 6 padded slots.
    if (kolom == null && index > 0 || index == c_SchrijfBlokgrootte)
    {
      while (index < c_SchrijfBlokgrootte)
      {
        MaakKolomParameters(index++, null);
      }

      _sqlHelper.UitvoerenNonQuery(
        SqlCommandBuilder.StoredProcedure("schrijfMmkBlok").MetParameters(_sqlParameters).Build());

      index = 0;
    }

    if (kolom != null)
    {
      // The first column of each block clears the list and adds the @docid and @mid header
      // parameters.
      if (index == 0)
      {
        _sqlParameters.Clear();
        _sqlParameters.Add(new SqlParameter("@docid", SqlDbType.Int) { Value = _docIdBepaler._DocId });
        _sqlParameters.Add(new SqlParameter("@mid", SqlDbType.Int) { Value = modelId });
      }

      MaakKolomParameters(index++, kolom);
    }
  }

  private void MaakKolomParameters(int index, BMeetstaatKolom? kolom)
  {
    var empty = string.Empty;
    // An empty slot has id -1 and empty strings.
    var id = -1;
    var nme = empty;
    var dla = empty;
    var msk = empty;
    var fml = empty;
    if (kolom != null)
    {
      id = kolom._Id;
      nme = kolom._Naam;
      // Number columns send a calculation code and a formula, and text columns send a conversion
      // code, a formula built from the column and a mask. Other data types, or a column whose
      // class does not match its data type, send only the id and the name.
      switch (kolom._Datatype)
      {
        case EMeetstaatDatatype.DatatypeGetal:
          if (kolom is BMeetstaatGetalKolom getalKolom)
          {
            dla = MeetstaatModelDb.MaakDlaRekenen(getalKolom);
            fml = getalKolom._Formule;
          }

          break;
        case EMeetstaatDatatype.DatatypeTekst:
          if (kolom is BMeetstaatTekstKolom tekstKolom)
          {
            dla = MeetstaatModelDb.MaakDla(tekstKolom._MeetstaatTekstConversie);
            fml = MeetstaatModelDb.MaakIUS(tekstKolom);
            msk = tekstKolom._Masker;
          }

          break;
      }
    }

    _sqlParameters.Add(new SqlParameter("@mki" + index.ToString(NumberFormatInfo.InvariantInfo), SqlDbType.SmallInt)
    { Value = id });
    _sqlParameters.Add(new SqlParameter("@nme" + index.ToString(NumberFormatInfo.InvariantInfo), SqlDbType.NVarChar,
      c_NaamLengte) { Value = nme });
    _sqlParameters.Add(new SqlParameter("@dla" + index.ToString(NumberFormatInfo.InvariantInfo), SqlDbType.NVarChar,
      c_DataTypeLengte) { Value = dla });
    _sqlParameters.Add(new SqlParameter("@msk" + index.ToString(NumberFormatInfo.InvariantInfo), SqlDbType.NVarChar,
      c_MaskerLengte) { Value = msk });
    _sqlParameters.Add(new SqlParameter("@fml" + index.ToString(NumberFormatInfo.InvariantInfo), SqlDbType.NVarChar)
    { Value = fml });
  }
}
