/*
 * Adds a toolbar action on a single RejestracjaPracyTworczej request that records the decision
 * chosen in its parameters, inside one editing transaction of the context session. Accepting runs
 * the request's accept action, copies the hours, link and both procedure flags onto it, calls
 * ZmianaWniosek and closes its workflow. Rejecting is allowed only for an already accepted request
 * and closes the workflow the same way. Nothing is committed when a branch throws.
 */
using System;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Business.Db;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Interface;
using Soneta.Types;

[assembly: Worker(typeof(dorbenor.timetracking.copyright.Workers.PodjemijDecyzjeCrWorker), typeof(RejestracjaPracyTworczej))]

namespace dorbenor.timetracking.copyright.Workers;

public class PodjemijDecyzjeCrWorker
{
    [Context]
    public Context Context { get; set; }
        
    [Context]
    public Session Session { get; set; }
        
    [Context]
    public RejestracjaPracyTworczej Wniosek { get; set; }

    [Context]
    public PodjemijDecyzjeCrWorkerParams Parametry { get; set; }

    [Action("Podejmij decyzje CR", Target = ActionTarget.Toolbar)]
    public void Zaakceptuj()
    {
        // Logout(true) opens the editing transaction; disposing it without reaching CommitUI
        // discards every change made here.
        using (ITransaction tran = Session.Logout(true))
        {
            switch (Parametry.TypAkcji)
            {
                case TypAkcji.Zaakceptuj:
                    // A request without the accept interface is left unchanged, yet the
                    // transaction is still committed.
                    if (Wniosek is IWniosekAkceptacja wniosekAcc)
                    {
                        wniosekAcc.AkcjaZaakceptuj();
                        // The fields are set after AkcjaZaakceptuj and before ZmianaWniosek, so
                        // ZmianaWniosek runs with the new values in place.
                        Wniosek.IloscGodzinCr = Parametry.IloscGodzin;
                        Wniosek.KatalogCr = Parametry.Link;
                        Wniosek.OswiadczenieProceduryCr = Parametry.OswiadczenieProceduryCr;
                        Wniosek.PotwierdzenieProceduryCr = Parametry.PotwierdzenieProceduryCr;
                        Wniosek.ZmianaWniosek();

                        // Closing a missing or already closed workflow is skipped.
                        if (Wniosek.WFWorkflow != null && !Wniosek.WFWorkflow.IsClosed)
                        {
                            WorkflowHelper.CloseWfWorkflow(Wniosek.WFWorkflow, TaskProgress.None);
                        } 
                    }
            
                    break;
                case TypAkcji.Odrzuc:
                    // Any other status, including Oczekujacy, throws instead, and the transaction
                    // is dropped.
                    if (Wniosek.StatusWniosku == StatusWniosku.Zaakceptowany)
                    {
                        if (Wniosek is IWniosekOdzucenie wniosekOdr)
                        {
                            wniosekOdr.AkcjaOdrzuc();
                            Wniosek.ZmianaWniosek();
                        
                            if (Wniosek.WFWorkflow != null)
                            {
                                WorkflowHelper.CloseWfWorkflow(Wniosek.WFWorkflow, TaskProgress.None);
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("Dla typu akcji Odrzuc status wniosku musi być: Zaakceptowany");
                    }
                
                    break;
                default:
                    // Reached for any TypAkcji value other than the two handled above.
                    throw new ArgumentOutOfRangeException();
            }
            tran.CommitUI();
        }
    }
        

}
