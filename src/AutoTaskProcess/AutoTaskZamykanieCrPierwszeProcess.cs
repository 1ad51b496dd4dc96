/*
 * Runs the first-stage close over the month's registrations that were never submitted. Rows come
 * from GetProcessObjectList. ProcessOneObiect terminates each one through
 * AutoTaskElemZamykanieCrPierwszeProcess inside its own transaction, which is committed only on a
 * true result.
 */
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskZamykanieCrPierwszeProcess : AutoTaskProcessBase
    {
        public AutoTaskZamykanieCrPierwszeProcess(AutoTask autoTask, YearMonth miesiac, Session session) : base(autoTask, miesiac, session)
        {
        }

        protected override void ProcessOneObiect(IRow row, Session session)
        {
            using (var tran = session.Logout(true))
            {
                // Each record has its own transaction, so the commit covers only the row just
                // processed.
                if (new AutoTaskElemZamykanieCrPierwszeProcess<RejestracjaPracyTworczej>(AutoTaskLog, (RejestracjaPracyTworczej)row, Miesiac, session).Process())
                    tran.CommitUI();
            }
        }

        protected override void GetProcessObjectList()
        {
            ProcessObjectList = new List<IRow>();
            // A record qualifies only if it is still in Edycja, belongs to Miesiac, has an empty
            // DataZlozeniaCr and has no WniosekCrPowiazany. A submitted or linked registration is
            // skipped.
            RowCondition warunek = new FieldCondition.Equal("StatusWniosku", StatusWniosku.Edycja);

            warunek &= new FieldCondition.Equal("Okres.Year", Miesiac.Year);
            warunek &= new FieldCondition.Equal("Okres.Month", Miesiac.Month);
            warunek &= new FieldCondition.Equal("DataZlozeniaCr", Date.Empty);
            warunek &= new FieldCondition.Null("WniosekCrPowiazany", true);

            ProcessObjectList = TimeTrackingCopyRightModule.GetInstance(Session).RejPracyTworczej.WgPracownik[warunek].CreateView().Cast<IRow>().ToList();
        }

        public override string ToString()
        {
            return "zamkniecie procesu Rejestracji pracy twórczej";
        }
    }
}
