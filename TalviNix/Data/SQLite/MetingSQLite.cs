/*
 * Reads and writes metingen and their koppelingen, the MeetstaatGrafischObject rows, through the
 * Context of an estimate database. Koppelingen live in memory in _Metingen: LeesKoppelingen loads
 * them, the Geef and Maak methods query or add to that list, SchrijfKoppelingen writes it back,
 * and VerwerkVerwijderdeMetingen applies the deletions queued there. Every public method that
 * reads or writes opens the database first if it is closed. Writers stage their changes on the
 * context and commit them with one Opslaan(false) call. A meting is read by key with LeesMeting
 * and written with SchrijfMeting (insert or update) or SchrijfMetingGO (update only).
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Interfaces;

namespace TalviNix.Data.SQLite
{
    //              meting
    //              originele groepsobjecten
    internal class MetingSQLite : IMetingDb
    {

        /// <summary>
        /// Its Context holds the Metingen and MeetstaatGrafischeObjecten sets used below.
        /// </summary>
        private readonly IBrinkDatabaseBegroting _brinkDatabase;

        public MetingSQLite( IBrinkDatabaseBegroting brinkDatabase )
        {
            _brinkDatabase = brinkDatabase;
            // Starts empty, so koppelingen exist only after LeesKoppelingen or MaakMetingKoppeling
            // has run.
            _Metingen = new BMetingen();
        }

        #region methods

        #region public BMetingKoppeling GeefMetingKoppeling( EMetingRegelSoort regelSoort, int mstId , int rijId , int kolId , int gobId, bool check )
        public BMetingKoppeling GeefMetingKoppeling(EMetingRegelSoort regelSoort, int mstId, int rijId, int kolId, int gobId, bool check)
        {
            // Answers from the in-memory list only and never queries the database, so stored
            // koppelingen are found only after LeesKoppelingen.
            return _Metingen.GeefMetingKoppeling( regelSoort , mstId , rijId , kolId , gobId , check );
        }
        #endregion GeefMetingKoppeling

        #region GeefMetingKoppelingen
        public IList<BMetingKoppeling> GeefMetingKoppelingen(EMetingRegelSoort regelSoort, int mstId, int rijId)
        {
            return _Metingen.GeefMetingKoppelingen(regelSoort, mstId, rijId);
        }
        #endregion GeefMetingKoppelingen
        #region LeesKoppelingen
        public void LeesKoppelingen()
        {
            if (!_brinkDatabase.IsOpen())
                _brinkDatabase.Openen();

            // ToList loads every row first; each row then becomes one BMetingKoppeling appended to
            // _Metingen.Koppelingen.
            _brinkDatabase.Context.MeetstaatGrafischeObjecten.ToList().ForEach(mgo =>
            {
                var bMetKpl = new BMetingKoppeling( mgo.RegelSoort, mgo.MeetstaatId, mgo.Id, mgo.RegelId, mgo.KolomId );
                _Metingen.Koppelingen.Add(bMetKpl);
            });
        }
        #endregion LeesKoppelingen

        /// <summary>
        /// Returns null when no row has key objId; otherwise it builds the BMeting from the row and
        /// reads the XML content only when MetingXml is non-empty.
        /// </summary>
        public BMeting LeesMeting(int objId)
        {
            if (!_brinkDatabase.IsOpen())
                _brinkDatabase.Openen();

            BMeting meting = null;

            var dbMeting = _brinkDatabase.Context.Metingen.Find(objId);
            if ( dbMeting != null)
            {
                meting = new BMeting( dbMeting.MetingGuid, objId, dbMeting.Provider, dbMeting.SchaalX, dbMeting.SchaalY );
                if ( ! string.IsNullOrEmpty( dbMeting.MetingXml ))
                    meting.LeesXmlCpt( dbMeting.MetingXml );
            }
            return meting;
        }
        public BMetingKoppeling MaakMetingKoppeling(EMetingRegelSoort rglSoort, int mstId, int goId, int rglId, int klmId)
        {
            return _Metingen.MaakMetingKoppeling( rglSoort, mstId, goId, rglId, klmId );
        }

        public void SchrijfKoppelingen()
        {
            if (!_brinkDatabase.IsOpen())
                _brinkDatabase.Openen();

            // Upserts each in-memory koppeling, matching a row on Id, MeetstaatId and RegelId. For
            // example, a koppeling with mgo 5, meetstaat 2 and regel 9 and no matching row adds a
            // new row with those three values; KolomId, RegelSoort and MeetstaatGrafischObjectId
            // are then copied onto new and existing rows alike.
            _Metingen.Koppelingen.Cast<BMetingKoppeling>().ToList().ForEach( mk=>
            {
                var mgo = _brinkDatabase.Context.MeetstaatGrafischeObjecten.FirstOrDefault( mgo=> mgo.Id == mk._MgoId && mgo.MeetstaatId == mk._MstId && mgo.RegelId == mk._RegelId);
                if ( mgo == null)
                {
                    mgo = new Models.MeetstaatGrafischObject { Id = mk._MgoId, MeetstaatId = mk._MstId, RegelId = mk._RegelId };
                    _brinkDatabase.Context.MeetstaatGrafischeObjecten.Add( mgo );
                }
                mgo.KolomId = mk._KolomId;
                mgo.RegelSoort = mk._RegelSoort;
                mgo.MeetstaatGrafischObjectId = mk._MgoId;
            });
            // A single save commits all inserts and updates made in the loop.
            _brinkDatabase.Opslaan( false );
        }

        public void SchrijfMeting(BMeting meting, bool alleenWijzigingen)
        {
            if (!_brinkDatabase.IsOpen())
                _brinkDatabase.Openen();

            var dbMeting = _brinkDatabase.Context.Metingen.FirstOrDefault( m=>m.MetingId == meting._MetingId);
            if ( dbMeting == null)
            {
                dbMeting = new Models.Meting { MetingId = meting._MetingId };
                _brinkDatabase.Context.Metingen.Add( dbMeting );
            }

            dbMeting.SchaalX = meting._MetingSchaalX;
            dbMeting.SchaalY = meting._MetingSchaalY;
            // DGT_2007 and any value not listed are stored as "DGT", so the stored text does not
            // tell them apart from DGT.
            dbMeting.Provider = meting._MetingProvider switch
            {
                EMetingProvider.DGT => "DGT",
                EMetingProvider.DGT_2007 => "DGT",
                EMetingProvider.BIM => "BIM",
                EMetingProvider.M2D => "M2D",
                EMetingProvider.M3D => "M3D",
                _ => "DGT",
            };
            dbMeting.MetingXml = meting.SchrijvenCpt();
            dbMeting.MetingGuid = meting._MtnGuid;

            _brinkDatabase.Opslaan( false );
            // Cleared only after Opslaan has returned, so the flag stays set if the save throws.
            meting._NietBewaard = false;
        }
        /// <summary>
        /// Unlike SchrijfMeting, this returns when no row exists, without adding, saving or
        /// clearing _NietBewaard.
        /// </summary>
        public void SchrijfMetingGO(BMeting meting, bool alleenWijzigingen)
        {
            if (!_brinkDatabase.IsOpen())
                _brinkDatabase.Openen();

            var dbMeting = _brinkDatabase.Context.Metingen.FirstOrDefault(m => m.MetingId == meting._MetingId);
            if (dbMeting == null)
                return;

            dbMeting.SchaalX = meting._MetingSchaalX;
            dbMeting.SchaalY = meting._MetingSchaalY;
            dbMeting.Provider = meting._MetingProvider switch
            {
                EMetingProvider.DGT => "DGT",
                EMetingProvider.DGT_2007 => "DGT",
                EMetingProvider.BIM => "BIM",
                EMetingProvider.M2D => "M2D",
                EMetingProvider.M3D => "M3D",
                _ => "DGT",
            };
            dbMeting.MetingXml = meting.SchrijvenCpt();
            dbMeting.MetingGuid = meting._MtnGuid;

            _brinkDatabase.Opslaan( false );
            meting._NietBewaard = false;
        }


        public void VerwerkVerwijderdeMetingen()
        {
            if (!_brinkDatabase.IsOpen())
                _brinkDatabase.Openen();

            // Removals are only staged here; the Opslaan at the end commits metingen and
            // koppelingen together.
            foreach (BMeting meting in _Metingen.VerwijderdeMetingen)
            {
                PrivateVerwijderMeting( meting._MetingId );
            }
            foreach (BMetingKoppeling koppeling in _Metingen.VerwijderdeKoppelingen)
            {
                // Only koppelingen with a non-negative _MgoId are looked up and removed from the
                // database.
                if (koppeling._MgoId >= 0)
                    PrivateVerwijderKoppeling( koppeling._MgoId );

            }
            // Both queues are emptied so a later call does not process the same deletions again.
            _Metingen.VerwijderdeKoppelingen.Clear();
            _Metingen.VerwijderdeMetingen.Clear();

            _brinkDatabase.Opslaan( false );
        }
        public void VerwijderMeting(int metingId)
        {
            if (!_brinkDatabase.IsOpen())
                _brinkDatabase.Openen();

            PrivateVerwijderMeting( metingId );

            _brinkDatabase.Opslaan( false );
        }

        /// <summary>
        /// Neither opens nor saves the database; callers do both. An id without a row is ignored.
        /// </summary>
        private void PrivateVerwijderMeting(int metingId)
        {
            var dbMeting = _brinkDatabase.Context.Metingen.Find( metingId );
            if (dbMeting == null)
                return;

            _brinkDatabase.Context.Metingen.Remove( dbMeting );
        }
        private void PrivateVerwijderKoppeling(int mgoId)
        {
            var dbKoppeling = _brinkDatabase.Context.MeetstaatGrafischeObjecten.Find( mgoId );
            if (dbKoppeling == null)
                return;

            _brinkDatabase.Context.MeetstaatGrafischeObjecten.Remove( dbKoppeling );
        }

        #region public void WijzigDoc(int docId )
        public void WijzigDoc(int docId)
        {
            // Every call throws, so callers cannot switch documents on this store.
            throw new NotSupportedException( "SQLIte begroting document has only 1 begroting" );
        }
        #endregion WijzigDoc

        #region OpenTabellen
        public void OpenTabellen()
        {
        }
        #endregion OpenTabellen

        #region OpschonenCoordinaten
        /// <summary>
        /// Always reports false and removes nothing.
        /// </summary>
        public bool OpschonenCoordinaten(string naam, bool directVerwijderen)
        {
            return false;
        }
        #endregion OpschonenCoordinaten


        #region public BMetingen _Metingen { get; set; }
        /// <summary>
        /// Holds the in-memory koppelingen and the queues of deleted metingen and koppelingen; the
        /// public setter lets callers replace the whole set.
        /// </summary>
        public BMetingen _Metingen { get ; set; }
        #endregion BMetingen _Metingen { get; set; }

        #region public void Aanmaken()
        /// <summary>
        /// The factory calls this right after database.Aanmaken() on a new database; it adds
        /// nothing of its own.
        /// </summary>
        public void Aanmaken()
        {
        }
        #endregion public void Aanmaken()
        #region SluitTabellen
        public void SluitTabellen()
        {
        }
        #endregion SluitTabellen


        #endregion methods
    }
}
