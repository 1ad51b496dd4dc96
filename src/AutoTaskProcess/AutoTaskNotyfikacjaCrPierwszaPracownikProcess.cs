/*
 * Runs the first-stage employee reminder over the month's registrations that are still being
 * edited. Each selected row gets its own transaction and an
 * AutoTaskElemNotyfikacjaCrPierwszaPracownikProcess. The transaction is committed only when that
 * element's Process returns true.
 */
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskNotyfikacjaCrPierwszaPracownikProcess : AutoTaskProcessBase
    {
        public AutoTaskNotyfikacjaCrPierwszaPracownikProcess(AutoTask autoTask, YearMonth miesiac, Session session) : base(autoTask, miesiac, session)
        {
        }

        protected override void ProcessOneObiect(IRow row, Session session)
        {
            using (var tran = session.Logout(true))
            {
                if (new AutoTaskElemNotyfikacjaCrPierwszaPracownikProcess<RejestracjaPracyTworczej>(AutoTaskLog, (RejestracjaPracyTworczej)row, Miesiac, session).Process())
                    tran.CommitUI();
            }
        }

        protected override void GetProcessObjectList()
        {
            ProcessObjectList = new List<IRow>();
            // Only records still in Edycja qualify, and they must also belong to Miesiac, never
            // have been submitted (empty DataZlozeniaCr) and have no linked request.
            // AutoTaskZamykanieCrPierwszeProcess selects the same set, so the reminder and the
            // first-stage close act on the same registrations.
            RowCondition warunek = new FieldCondition.Equal("StatusWniosku", StatusWniosku.Edycja);

            warunek &= new FieldCondition.Equal("Okres.Year", Miesiac.Year);
            warunek &= new FieldCondition.Equal("Okres.Month", Miesiac.Month);
            warunek &= new FieldCondition.Equal("DataZlozeniaCr", Soneta.Types.Date.Empty);
            warunek &= new FieldCondition.Null("WniosekCrPowiazany", true);

            ProcessObjectList = TimeTrackingCopyRightModule.GetInstance(Session).RejPracyTworczej.WgPracownik[warunek].CreateView().Cast<IRow>().ToList();
        }

        public override string ToString()
        {
            return "generowania procesu Rejestracji pracy twórczej";
        }
    }
}
