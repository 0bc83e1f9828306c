/*
 * Holds the claims of a granted activation and judges them against the local clock. IsBruikbaar
 * also fixes the expiry moment that IsVerlopen and IsOngeldigGeworden use, so it must be read
 * first.
 */
using System;

namespace TalviNix.UI.Licentie
{
    public class LicentieToken
    {
        public String SessionId;
        public Int64 GeldigVanaf;
        public Int64 VerlopenOp;
        public Int32 GenadetijdInSeconden;
        public Boolean IsBruikbaar
        {
            get
            {
                DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);

                _VerloopMoment = epoch.AddSeconds(VerlopenOp).ToLocalTime();
                DateTime geldigVanaf = epoch.AddSeconds(GeldigVanaf).ToLocalTime();

                // nbf must lie less than an hour in the past, nbf must come before exp, and exp
                // must still be ahead. With nbf 10:00 and exp 18:00 the token passes at 10:30 but
                // fails at 11:15.
                return !String.IsNullOrEmpty(SessionId)
                    && geldigVanaf.AddHours(1) > DateTime.Now
                    && geldigVanaf < _VerloopMoment
                    && _VerloopMoment > DateTime.Now;
            }
        }
        public Boolean IsVerlopen
        {
            get
            {
                return _VerloopMoment < DateTime.Now;
            }
        }
        public Boolean IsOngeldigGeworden
        {
            get
            {
                return _VerloopMoment.AddSeconds(GenadetijdInSeconden) < DateTime.Now;
            }
        }

        private DateTime _VerloopMoment;
    }
}
