using System;
using TalviNix.DependencyConfiguration;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.MSSQL
{
    ///<summary>
    ///BLCoordinator maakt de locale transacties aan en BLTransactie handhaaft dat er per thread 
    ///en groepfunctie slechts 1 zo'n transactie kan zijn. Als er een genest tweede instantie van 
    ///BLTransactie aangemaakt wordt, wordt alleen een nieuwe teller toegevoegd vanwege de using 
    ///keyword.
    ///</summary>
    public sealed class LocaleTransactie : IDisposable
    {
        // ***************** Member Variables (Private) *****************
        /// <summary>
        /// De databasemanager.
        /// </summary>
        private readonly BrinkDatabaseMSSQLServer m_Database;

        // ***************** Constructor *****************
        private static ILogger<LocaleTransactie> Logger => IoC.ResolveLogger<LocaleTransactie>();

        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        /// <param name="database">Te gebruiken DatabaseManager.</param>
        /// <param name="alleenLezen">Is de transactie read-only?</param>
        internal LocaleTransactie(BrinkDatabaseMSSQLServer database, bool alleenLezen)
        {
            if (database != null)
            {
                m_Database = database;
                // Opening the transaction raises the database's local transaction counter; nested
                // instances only add to that count.
                m_Database.MaakLocaleTransactie(alleenLezen);
                Logger.LogTrace("BLocaleTransactie - aantal={aantal}", m_Database._AantalLocaleTransacties);
            }
        }

        /// <summary>
        /// Markeer deze transactie als correct afgehandeld uitgevoerd.
        /// </summary>
        public void Compleet()
        {
            if (m_Database != null)
            {
                // Marks success only; the commit or rollback is decided later when the transaction
                // is disposed.
                m_Database.TransactieCompleet();
                Logger.LogTrace("BLocaleTransactie.Compleet - aantal={aantal}", m_Database._AantalLocaleTransacties);
            }
        }

        /// <summary>
        ///     Destructor voor een transactie d.wz. dit pakt de Dispose methode op. Deze roept de TransactieOpruimen methode 
        /// in de DatabaseManager object aan die ervoor zorgt dat er een Commit of eventueel een Rollback kan worden uitgevoerd.
        /// </summary>
        public void Dispose()
        {
            // Dispose must follow Compleet for the work to be committed; disposing without
            // Compleet lets the database roll back.
            if (m_Database != null)
            {
                m_Database.TransactieOpruimen();
                Logger.LogTrace("BLocaleTransactie.Dispose - aantal={aantal}", m_Database._AantalLocaleTransacties);
            }
        }
    }
}
