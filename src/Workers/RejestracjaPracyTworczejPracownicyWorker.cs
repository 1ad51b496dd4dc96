/*
 * Starts the CR workflow for every employee picked in the parameters for one month, in a new
 * session that is saved once at the end. Each employee must first pass a check chosen by the
 * configured TypCr. An employee is then skipped if not employed on any day of the month, or if a
 * request already exists for that month; skips are only written to the trace. All workflows share
 * one transaction, so an exception for any employee rolls back the whole batch. The parameters
 * also supply the employee lookup, narrowed by the configured filter feature.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.core.Helper;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Enums;
using Session = Soneta.Business.Session;

[assembly: Worker(typeof(dorbenor.timetracking.copyright.Workers.RejestracjaPracyTworczejPracownicyWorker), typeof(RejPracyTworczej))]

namespace dorbenor.timetracking.copyright.Workers;

public class RejestracjaPracyTworczejPracownicyWorker
{
    [Context]
    public RejestracjaPracyTworczejPracownicyWorkerParams Params { get; set; }

    [Context]
    public Context Context { get; set; }
    

    [Action("Generuj proces CR pracownicy", 
            Target = ActionTarget.ToolbarWithText, 
            Mode = ActionMode.SingleSession | ActionMode.ReadOnlySession)]
    public void Generuj()
    {
        ProgressInfo.ShowWindow();
        // A separate session is created, so rows read through the context session must be loaded
        // into it before use.
        using (Session session = Context.Login.CreateSession(false, false))
        {
            using (ITransaction tran = session.Logout(true))
            {
                string cecha = TimeTrackingCrConfig.GetTimeTrackingConfig(Context.Session).CechaFiltrujaca;
        
                // A null selection is treated as empty; the transaction is still committed and the
                // session saved.
                foreach (Pracownik pracownik in Params.Pracownicy ?? Array.Empty<Pracownik>())
                {
                    // Podstawowy needs a non-zero Koszty50Procent, while Pliki and Rozszerzony
                    // need the filter feature set; any other type skips this check.
                    TypWnioskuCr rodzaj = TimeTrackingCrConfig.GetTimeTrackingConfig(session).TypCr;
                    switch (rodzaj)
                    {
                        case TypWnioskuCr.Podstawowy:
                            if(IsNoKoszty50Procent(pracownik))
                            {
                                Trace.WriteLine($"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {pracownik} pracownik nie ma uzupełnionego Koszty50Procent w {Params.Miesiac}.", "LOG CR");
                                continue;
                            }
                            break;
                        case TypWnioskuCr.Pliki:
                        case TypWnioskuCr.Rozszerzony:
                            if (!IsCechaCopyRight(pracownik))
                            {
                                Trace.WriteLine($"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {pracownik} pracownik nie ma uzupełnionej cechy {cecha} w {Params.Miesiac}.");
                                continue;
                            }
                            break;
                    }
            
                    if (IsZwolniony(pracownik))
                    {
                        Trace.WriteLine( $"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {pracownik} zwolniony w całym okresie: {Params.Miesiac}.");
                        continue;
                    }
            
                    if (IsExistCr(pracownik))
                    {
                        Trace.WriteLine($"Nie wygenerowano procesu Rejestracja pracy twórczej, dla pracownika: {pracownik} w okresie: {Params.Miesiac} istnieje już proces rejestracja pracy twórczej.");
                        continue;
                    }
            
                    // A cloned empty context bound to the new session is given the month and the
                    // employee re-read from that session before the workflow starts.
                    Context cxt = Soneta.Business.Context.Empty.Clone(session); 
                    cxt.Set(Params.Miesiac);
                    Pracownik currentPracownik = (Pracownik)session[pracownik];
                    cxt.Set(currentPracownik);
       
                    // The workflow is started from the creator of the request definition with
                    // symbol CR.
                    DefWniosku defWniosku = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(session).DefWnioski.WgSymbol["CR"];
                    WorkflowHelper.StartWorkFlow(cxt, session, defWniosku.KreatorWfWrokflow.Symbol, currentPracownik);
                }
        
                tran.Commit(); 
            }
            session.Save(); 
        }
        ProgressInfo.HideWindow();
    }

    private bool IsExistCr(Pracownik pracownik)
    {
        // Looks up requests by employee and the first day of the month in the context session, not
        // in the session the loop writes to.
        RejestracjaPracyTworczejView view = 
            TimeTrackingCopyRightModule.GetInstance(Context.Session).RejPracyTworczej.WgPracownikOkres[pracownik, Params.Miesiac.FirstDay].CreateView();
        return view.Count > 0;
    }

    private bool IsZwolniony(Pracownik pracownik)
    {
        // Returns false on the first day of the month that lies inside that day's employment
        // period; an employee hired on the 20th is therefore kept.
        foreach (Date date in Params.Miesiac.ToFromTo())
        {
            if(pracownik[date].Etat.Okres.Contains(date))
                return false;
        }

        return true;
    }

    private bool IsNoKoszty50Procent(Pracownik pracownik)
    {
        // Only the tax data valid on the first day of the month is read.
        return (decimal)pracownik[Params.Miesiac.ToFromTo().From].Podatki.Koszty50Procent == decimal.Zero;
    }

    private bool IsCechaCopyRight(Pracownik pracownik)
    {
        string cechaFiltrujaca = TimeTrackingCrConfig.GetTimeTrackingConfig(Context.Session).CechaFiltrujaca;
        // Throws when no filter feature name is configured, which rolls back the whole run.
        if (string.IsNullOrEmpty(cechaFiltrujaca))
            throw new Exception("Uzupełnij nazwe cechy filtrującej w ustawieniach!");

        return (bool)pracownik.Features[cechaFiltrujaca, Params.Miesiac.ToFromTo().From];
    }
    
	#region Params

	public class RejestracjaPracyTworczejPracownicyWorkerParams : ContextBase
	{
		public YearMonth Miesiac { get; set; } = YearMonth.Today;

		public RejestracjaPracyTworczejPracownicyWorkerParams(Context context) : base(context)
		{
		}

		public TypWnioskuCr Typ => TimeTrackingCrConfig.GetTimeTrackingConfig(Context.Session).TypCr;
        
		public Pracownik[] Pracownicy { get; set; }

		public object GetListPracownicy()
        {
	         KadryModule kadry = KadryModule.GetInstance(Context.Session);
	        if (!string.IsNullOrEmpty(TimeTrackingCrConfig.GetTimeTrackingConfig(Context.Session).CechaFiltrujaca))
	        {
				// With a filter feature configured, only employees whose feature equals true are
				// offered; otherwise all employees are listed.
				FieldCondition cond = new FieldCondition.Equal($"Features.{TimeTrackingCrConfig.GetTimeTrackingConfig(Context.Session).CechaFiltrujaca}", true);
				return new LookupInfo.EnumerableItem("T", kadry.Pracownicy.WgKodu[cond], new[] { "Kod" })
				{
					ComboBox = false
				};
			}

            return new LookupInfo.EnumerableItem("T", kadry.Pracownicy, new[] { "Kod" })
	        {
		        ComboBox = false
	        };
        }
        
    }

	#endregion
}
