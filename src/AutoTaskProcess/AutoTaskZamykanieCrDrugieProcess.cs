/*
 * Runs the second-stage automatic close over every registration of the given month that is still
 * open. GetProcessObjectList gathers the rows. ProcessOneObiect wraps each row in its own
 * transaction, passes it to AutoTaskElemZamykanieCrDrugieProcess and commits only when that
 * returns true.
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
    public class AutoTaskZamykanieCrDrugieProcess : AutoTaskProcessBase
    {
        public AutoTaskZamykanieCrDrugieProcess(AutoTask autoTask, YearMonth miesiac, Session session) : base(autoTask, miesiac, session)
        {
        }

        protected override void ProcessOneObiect(IRow row, Session session)
        {
            using (var tran = session.Logout(true))
            {
                // A false result, such as a caught closing error, leaves the transaction
                // uncommitted when the using block disposes it.
                if (new AutoTaskElemZamykanieCrDrugieProcess<RejestracjaPracyTworczej>(AutoTaskLog, (RejestracjaPracyTworczej)row, Miesiac, session).Process())
                    tran.CommitUI();
            }
        }

        protected override void GetProcessObjectList()
        {
            ProcessObjectList = new List<IRow>();
            // Wnioski w statusie 1 - Złożone, 0 - Edycja, 12 - W trakcie weryfikacji, 14 - w trakcie anulowania, 13 - Do wycofania
            var warunek = new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zlozony)
                          | new FieldCondition.Equal("StatusWniosku", StatusWniosku.Edycja)
                          | new FieldCondition.Equal("StatusWniosku", StatusWniosku.WTrakcieWeryfikacji)
                          | new FieldCondition.Equal("StatusWniosku", StatusWniosku.WTrakcieAnulowania)
                          | new FieldCondition.Equal("StatusWniosku", StatusWniosku.DoWycofania);

            warunek &= new FieldCondition.Equal("Okres.Year", Miesiac.Year);
            warunek &= new FieldCondition.Equal("Okres.Month", Miesiac.Month);

            ProcessObjectList = TimeTrackingCopyRightModule.GetInstance(Session).RejPracyTworczej.WgPracownik[warunek].CreateView().Cast<IRow>().ToList();
        }

        public override string ToString()
        {
            return "zamkniecie procesu Rejestracji pracy twórczej";
        }
    }
}
