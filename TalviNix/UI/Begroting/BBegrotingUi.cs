/*
 * Wraps a budget database for the classic grid view. At construction it takes the budget and the
 * read-only flag from the database. It merges that flag with the table's own read-only state, and
 * passes location, backup and hourly-wage lookups through to the database or its budget. During a
 * backup it sets the inherited read-only field temporarily.
 */
using System.Diagnostics;

using TalviNix.BL;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie.Enums;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;

using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Begroting;

public class BBegrotingUi : BBegrotingTabel, IBegrotingTabel {
   private readonly bool _alleenLezenDb;
   public IBegrotingDb _BegrotingDb { get; }
   private readonly ITradClient _client = IoC.Resolve<ITradClient>();
   private readonly ILogger<BBegrotingUi> _logger = IoC.ResolveLogger<BBegrotingUi>();

   /// <summary>
   /// The database's read-only flag is copied once here, so later changes to it are not seen by
   /// AlleenLezen.
   /// </summary>
   public BBegrotingUi(IBegrotingDb begrotingdb) : base(begrotingdb._Begroting, EViewKey.KlassiekGrid) {
      _BegrotingDb = begrotingdb;
      _alleenLezenDb = begrotingdb._AlleenLezen;
   }

   /// <summary>
   /// True when either the table itself or the database is read-only.
   /// </summary>
   public override bool AlleenLezen() {
      return m_AlleenLezen || _alleenLezenDb;
   }

   public string Locatie() {
      return _BegrotingDb.GeefLocatie();
   }

   /// <summary>
   /// Keeps the table read-only while the backup is made and always restores its previous state afterwards, even
   /// when the copy fails; every error is logged and shown to the user rather than thrown.
   /// </summary>
   public void MaakReserveKopie(string origBestand) {
      // Saved so the finally block restores the caller's state; a table that was already read-only
      // stays read-only.
      var vorigAlleenLezen = m_AlleenLezen;
      try {
         m_AlleenLezen = true;
         _BegrotingDb.MaakReservekopie(origBestand);
      } catch (Exception ex) {
         _logger.LogExceptionWithMessage(ex);
         if (ex is RecordlockBijSchrijvenNaarSqlServerException) {
            _client.ToonMelding(ex.Message, TraceLevel.Error);
         } else if (ex is TimeoutVerlopenBijSchrijvenNaarSqlServerException) {
            _client.ToonMelding(ex.Message, TraceLevel.Error);
         } else if (ex is GetalTeGrootException) {
            _client.ToonMelding(ex.Message, TraceLevel.Error);
         } else {
            _client.ToonMelding(ex.Message, TraceLevel.Error);
         }
      } finally {
         m_AlleenLezen = vorigAlleenLezen;
      }
   }
   public BUurloonBVzl GeefUurloonBVzl() {
      return _BegrotingDb._Begroting.GeefUurloonBVzl();
   }

   internal void ResetPrijzenboek() {
      // Both reset methods set the same inherited index to -1 and change nothing else.
      m_ReferentieRegelStuIndex = -1;
   }
   internal void ResetLevPrijzenboek() {
      m_ReferentieRegelStuIndex = -1;
   }
}
