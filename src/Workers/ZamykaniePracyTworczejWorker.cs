/*
 * Closes the CR requests of the month taken from the context whose status is WFBrakWniosku,
 * Wersja, Zaakceptowany or Odrzucony. In a new session and one transaction, it runs each request's
 * automatic close action for the configured TypCr, then closes the request's workflow as an
 * automatic task. The session is saved once at the end. Progress is shown in a window, and the
 * action returns how many requests were processed.
 */
using System;
using System.Linq;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Types;
using dorbenor.timetracking.core.Helper;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Enums;
using Session = Soneta.Business.Session;

[assembly: Worker(typeof(dorbenor.timetracking.copyright.Workers.ZamykaniePracyTworczejWorker), typeof(RejPracyTworczej))]

namespace dorbenor.timetracking.copyright.Workers;

public class ZamykaniePracyTworczejWorker
{
    [Context]
    public Context Context { get; set; }

    [Context]
    public YearMonth Month { get; set; }

    [Action("Zamknij nieaktualne procesy CR", 
            Target = ActionTarget.ToolbarWithText, 
            Mode = ActionMode.SingleSession | ActionMode.ReadOnlySession)]
    public object Zamknij()
    {
        ProgressInfo.ShowWindow();

        // i drives the progress bar and iClosed the result text; both rise once per handled
        // request.
        int i = 0;
        int iClosed = 0;
        using (Session session = Context.Login.CreateSession(false, false))
        {
            using (ITransaction tran = session.Logout(true))
            {
                ProgressInfo.Write("Pobieranie listy procesów CR do zamknięcia");
                    var copyRightModule = TimeTrackingCopyRightModule.GetInstance(session);

                RowCondition cond = new FieldCondition.Equal("StatusWniosku", StatusWniosku.WFBrakWniosku)
                                    | new FieldCondition.Equal("StatusWniosku", StatusWniosku.Wersja)
                                    | new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zaakceptowany)
                                    | new FieldCondition.Equal("StatusWniosku", StatusWniosku.Odrzucony);
            
                // The matches are copied into a set before the loop, so status changes made by the
                // close actions do not change the collection being iterated.
                var wnioski = copyRightModule.RejPracyTworczej.WgOkres[Month.FirstDay][cond].ToHashSet();
                foreach (var wniosek in wnioski)
                {
                    // The cast must match the configured type; a request of another class, or a
                    // type that is not set, throws and the whole batch is rolled back.
                    switch (TimeTrackingCrConfig.GetTimeTrackingConfig(session).TypCr)
                    {
                        case TypWnioskuCr.Podstawowy:
                            ((RejestracjaPracyTworczejPodstawowa)wniosek).AkcjaAutomatycznieZamknij();
                            break;
                        case TypWnioskuCr.Rozszerzony:
                            ((RejestracjaPracyTworczejRozszerzona)wniosek).AkcjaAutomatycznieZamknij();
                            break;
                        case TypWnioskuCr.Pliki:
                            ((RejestracjaPracyTworczejPliki)wniosek).AkcjaAutomatycznieZamknij();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    // Passes i+1 and Count, so with four requests the second pass reports 2 of 4.
                    ProgressInfo.SetBar(new Percent(i +1, wnioski.Count));
                    ProgressInfo.Write($"Wniosek: {wniosek}");
                    // The workflow is closed after the request's own close action and marked as
                    // run by an automatic task.
                    WorkflowHelper.CloseWfWorkflow(wniosek.WFWorkflow, TaskProgress.AutoTask);
                    iClosed++;
                    i++;
                }
        
                tran.Commit();
            }
            session.Save();
        }
        
        ProgressInfo.HideWindow();
        // The count covers only completed passes; an exception anywhere before the commit ends the
        // action without this text.
        return $"Zamknięto {iClosed} procesów";
    }
}
