/*
 * Closes one creative-work registration at the second stage and then notifies the audit
 * recipients. The workflow is marked finished, then the close action runs, and the counters on the
 * shared AutoTaskLog record the outcome. The list process commits only when Process returns true.
 */
using System;
using System.Linq;
using dorbenor.timetracking.AutoTaskProcess;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Helper;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Types;

namespace dorbenor.timetracking.copyright.AutoTaskProcess
{
    public class AutoTaskElemZamykanieCrDrugieProcess<T> : AutoTaskElemProcessBase<T>
        where T : RejestracjaPracyTworczej
    {
        public AutoTaskElemZamykanieCrDrugieProcess(AutoTaskLog autoTaskLog, T wniosek, YearMonth miesiac, Session session) : base(autoTaskLog, wniosek, miesiac, session)
        {
        }

        public override bool Process()
        {
            // Any exception from the workflow or the close actions is logged with its details and
            // counted in IloscBledow. Process then returns false, so the caller leaves the
            // transaction uncommitted.
            try
            {
                //Zakończenie procesu Workflow
                WorkflowHelper.CloseWfWorkflow(ProcessObject.WFWorkflow, TaskProgress.Finished);

                ProcessObject.AkcjaAutomatycznieZamknij();
                var proc = (RejestracjaPracyTworczej)ProcessObject;
                // The configured request type picks the close action. For Pliki the record is cast
                // to RejestracjaPracyTworczejPliki, so that class's own AkcjaAutomatycznieZamknij
                // runs. A type not listed falls through with no extra action and is still counted
                // as correct.
                switch (TimeTrackingCrConfig.GetTimeTrackingConfig(ProcessObject.Session).TypCr)
                {
                    case TypWnioskuCr.Pliki: ((RejestracjaPracyTworczejPliki)proc).AkcjaAutomatycznieZamknij(); break;
                    case TypWnioskuCr.Podstawowy:
                    case TypWnioskuCr.Rozszerzony: proc.AkcjaAutomatycznieZamknij(); break;
                }
                
                AddLog($"Zamknięto automatycznie proces CopyRight: {ProcessObject.Numer}, Pracownik: {ProcessObject.Pracownik}");
                AutoTaskLog.IloscPoprawnych++;
            }
            catch (Exception e)
            {
                AddLog($"Nie można zamknąć automatycznie procesu CopyRight: {ProcessObject.Numer}, Pracownik: {ProcessObject.Pracownik}. Wystąpiły błędy: {e}.");
                AutoTaskLog.IloscBledow++;
                return false;
            }

            // Mails go out only after closing succeeded. Each audit notification is sent to both
            // the manager and the employee.
            foreach (var powiadomienie in AutoTaskLog.AutoTask.PowiadomienieAutoTask.Where(x => x.Operator == AutoTaskOperator.Audyt))
            {
                powiadomienie.SendAdminEmail(ProcessObject, ProcessObject.Kierownik.EMAIL, ProcessObject.Pracownik.EMAIL);
                AddLog($"Wysłano maila do procesu CopyRight: {ProcessObject.Numer}, Kierownik: {ProcessObject.Kierownik}");
            }

            return true;
        }
    }
}
