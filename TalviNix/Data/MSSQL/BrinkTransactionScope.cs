using System;
using System.Transactions;

namespace TalviNix.Data.MSSQL
{
    /// <summary>
    /// Every constructor uses `ReadCommitted`. Callers must call `Complete` before disposal for the
    /// work to be committed.
    /// </summary>
    public sealed class BrinkTransactionScope : IDisposable
    {
        #region Fields (3) 

        /// <summary>
        /// `TransactionOptions` is a struct, so its fields can be set on this readonly field inside
        /// the constructors.
        /// </summary>
        private readonly TransactionOptions m_TransactionOptions;
        private readonly TransactionScope m_TransactionScope;
        private bool m_Dispose = true;

        #endregion Fields 

        #region Constructors (2) 

        public BrinkTransactionScope()
        {
            // ReadCommitted rather than the System.Transactions default (Serializable), with the
            // default timeout.
            m_TransactionOptions.IsolationLevel = IsolationLevel.ReadCommitted;
            m_TransactionOptions.Timeout = TransactionManager.DefaultTimeout;
            m_TransactionScope = new TransactionScope(TransactionScopeOption.Required, m_TransactionOptions);
        }

        /// <summary>
        /// `commandTimeout` counts minutes, not seconds: 5 gives a five-minute transaction timeout.
        /// </summary>
        public BrinkTransactionScope(int commandTimeout)
        {
            m_TransactionOptions.IsolationLevel = IsolationLevel.ReadCommitted;
            m_TransactionOptions.Timeout = TimeSpan.FromMinutes(commandTimeout);
            m_TransactionScope = new TransactionScope(TransactionScopeOption.Required, m_TransactionOptions);
        }

        /// <summary>
        /// Lets the caller choose `Required`, `RequiresNew` or `Suppress`, with the same isolation
        /// level and the default timeout.
        /// </summary>
        public BrinkTransactionScope(TransactionScopeOption scopeOption)
        {
            m_TransactionOptions.IsolationLevel = IsolationLevel.ReadCommitted;
            m_TransactionOptions.Timeout = TransactionManager.DefaultTimeout;
            m_TransactionScope = new TransactionScope(scopeOption, m_TransactionOptions);
        }

        #endregion Constructors 

        #region Public Methods (2) 

        public void Complete()
        {
            m_TransactionScope.Complete();
        }

        public void Dispose()
        {
            // `m_Dispose` makes a second `Dispose` call a no-op, so the inner scope is disposed
            // once.
            if (m_Dispose)
            {
                m_Dispose = false;

                m_TransactionScope?.Dispose();
            }
        }

        #endregion Public Methods 
    }
}
