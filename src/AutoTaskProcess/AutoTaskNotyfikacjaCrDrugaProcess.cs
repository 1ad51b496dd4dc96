/*
 * Runs the second-stage notification over the month's creative-work registrations that are already
 * in progress. GetProcessObjectList selects the rows. For each row, ProcessOneObiect opens its own
 * transaction and hands the row to AutoTaskElemNotyfikacjaCrDrugaProcess, committing only when
 * that returns true.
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
    public class AutoTaskNotyfikacjaCrDrugaProcess : AutoTaskProcessBase
    {
        public AutoTaskNotyfikacjaCrDrugaProcess(AutoTask autoTask, YearMonth miesiac, Session session) : base(autoTask, miesiac, session)
        {
        }

        protected override void ProcessOneObiect(IRow row, Session session)
        {
            using (var tran = session.Logout(true))
            {
                // The row is cast to RejestracjaPracyTworczej, so the list must hold only such
                // rows. GetProcessObjectList ensures this by reading them from RejPracyTworczej.
                if (new AutoTaskElemNotyfikacjaCrDrugaProcess<RejestracjaPracyTworczej>(AutoTaskLog, (RejestracjaPracyTworczej)row, Miesiac, session).Process())
                    tran.CommitUI();
            }
        }

        protected override void GetProcessObjectList()
        {
            ProcessObjectList = new List<IRow>();
            // Wnioski w statusie 1 - Złożone, 12 - W trakcie weryfikacji, 14 - w trakcie anulowania, 13 - Do wycofania
            var warunek = new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zlozony)
                          | new FieldCondition.Equal("StatusWniosku", StatusWniosku.WTrakcieWeryfikacji)
                          | new FieldCondition.Equal("StatusWniosku", StatusWniosku.WTrakcieAnulowania)
                          | new FieldCondition.Equal("StatusWniosku", StatusWniosku.DoWycofania);

            // Year and Month are ANDed onto the whole status alternative, so any of the listed
            // statuses qualifies only within Miesiac.
            warunek &= new FieldCondition.Equal("Okres.Year", Miesiac.Year);
            warunek &= new FieldCondition.Equal("Okres.Month", Miesiac.Month);

            ProcessObjectList = TimeTrackingCopyRightModule.GetInstance(Session).RejPracyTworczej.WgPracownik[warunek].CreateView().Cast<IRow>().ToList();
        }

        public override string ToString()
        {
            return "generowania procesu Rejestracji pracy twórczej";
        }
    }
}
