/*
 * Blocks a creative-work registration while the same employee still has an earlier one in status
 * Nowy, Ewidencjonowana or Robocza, found through the module's per-employee index.
 */
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Kadry;
using System;
using System.Linq;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class NiezamknieteCrVerifier : RowVerifier<RejestracjaPracyTworczej>
    {
        public NiezamknieteCrVerifier(RejestracjaPracyTworczej row) : base(row)
        {

        }

        /// <summary>
        /// Names the month just before the row's period. For example, a row for month M reports
        /// month M−1, even when the blocking record is older.
        /// </summary>
        public override string Description => string.Format(Strings.Ver_NiezamknietePoprzednieCr, Row.Okres.AddMonths(-1));

        protected override bool IsValid()
        {
            var moduleCr = TimeTrackingCopyRightModule.GetInstance(Row.Session);

            // The three status conditions are OR-ed, so a record in any one of them counts as
            // unclosed.
            RowCondition warunek = new FieldCondition.Equal(nameof(RejestracjaPracyTworczej.StatusWniosku),StatusWniosku.Nowy);

            warunek |= new FieldCondition.Equal(nameof(RejestracjaPracyTworczej.StatusWniosku), StatusWniosku.Ewidencjonowana);
            warunek |= new FieldCondition.Equal(nameof(RejestracjaPracyTworczej.StatusWniosku), StatusWniosku.Robocza);

            var lista = moduleCr.RejPracyTworczej.WgPracownik[Row.Pracownik][warunek].ToList();

            // The comparison is strict, so the row itself and other records of the same period
            // never block.
            return !lista.Any(x => x.Okres < Row.Okres);
        }

        public override Soneta.Types.VerifierType Type => Soneta.Types.VerifierType.AbortEdit;
    }
}
