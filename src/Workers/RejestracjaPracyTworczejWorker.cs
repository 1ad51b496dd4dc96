/*
 * Starts the CR workflow for the one employee and month given in the parameters, in a new session
 * that is saved after a single commit. The employee must pass the check chosen by the configured
 * TypCr, be employed on at least one day of the month and have no request for that month yet.
 * Otherwise the reason goes to the trace, and the method returns without writing anything. The
 * checks read the employee from the parameters, while the workflow gets the same employee re-read
 * from the new session.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Model;
using dorbenor.timetracking.Helper;
using dorbenor.timetracking.Enums;
using Session = Soneta.Business.Session;

[assembly: Worker(typeof(dorbenor.timetracking.copyright.Workers.RejestracjaPracyTworczejWorker), typeof(RejPracyTworczej))]

namespace dorbenor.timetracking.copyright.Workers;

public class RejestracjaPracyTworczejWorker
{
    [Context]
    public RejestracjaPracyTworczejParams Params { get; set; }

    [Context]
    public Context Context { get; set; }
    

    [Action("Generuj proces CR", 
            Target = ActionTarget.ToolbarWithText, 
            Mode = ActionMode.SingleSession | ActionMode.ReadOnlySession)]
    public void Generuj()
    {
        using (var session = Context.Login.CreateSession(false, false))
        {
            using (ITransaction tran = session.Logout(true))
            {
                TypWnioskuCr rodzaj = TimeTrackingCrConfig.GetTimeTrackingConfig(session).TypCr;
                switch (rodzaj)
                {
                    case TypWnioskuCr.Podstawowy:
                        if(IsNoKoszty50Procent())
                        {
                            Trace.WriteLine($"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {Params.Pracownik} pracownik nie ma uzupełnionego Koszty50Procent w {Params.Miesiac}.", "LOG CR");
                            // Returning here disposes the transaction without a commit and skips
                            // session.Save, since both sit inside the using blocks.
                            return;
                        }
                        break;
                    case TypWnioskuCr.Pliki:
                    case TypWnioskuCr.Rozszerzony:
                        if (!IsCechaCopyRight())
                        {
                            Trace.WriteLine($"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {Params.Pracownik} pracownik nie ma uzupełnionej cechy CopyRight w {Params.Miesiac}.");
                            return;
                        }
                        break;
                }
                if (IsZwolniony())
                {
                    Trace.WriteLine( $"Nie wygenerowano procesu Rejestracja pracy twórczej, pracownik: {Params.Pracownik} zwolniony w całym okresie: {Params.Miesiac}.");
                    return;
                }
        
                if (IsExistCr())
                {
                    Trace.WriteLine( $"Nie wygenerowano procesu Rejestracja pracy twórczej, dla pracownika: {Params.Pracownik} w okresie: {Params.Miesiac} istnieje już proces rejestracja pracy twórczej.");
                    return;
                }

                // The cloned empty context carries only the month and the employee for the
                // workflow start.
                var cxt = Soneta.Business.Context.Empty.Clone(session); 
                cxt.Set(Params.Miesiac);
                // Indexing the new session with the row loads that employee into it, so the
                // workflow is tied to the session that is committed and saved.
                var pracownik = (Pracownik)session[Params.Pracownik];
                cxt.Set(pracownik);
       
                var defWniosku = StaticsTimeTrackingCoreModule.GetTimeTrackingCore(session).DefWnioski.WgSymbol["CR"];
                WorkflowHelper.StartWorkFlow(cxt, session, defWniosku.KreatorWfWrokflow.Symbol, pracownik);
   
                tran.Commit(); 
            }
            session.Save(); 
        }
    }

    private bool IsExistCr()
    {
        // Any request for this employee with Okres on the first day of the month counts as
        // existing, whatever its status.
        RejestracjaPracyTworczejView view = 
            TimeTrackingCopyRightModule.GetInstance(Context.Session).RejPracyTworczej.WgPracownikOkres[Params.Pracownik, Params.Miesiac.FirstDay].CreateView();
        return view.Count > 0;
    }

    private bool IsZwolniony()
    {
        // One employed day is enough: for example, employment ending on the 3rd still makes
        // IsZwolniony false for that month.
        foreach (Date date in Params.Miesiac.ToFromTo())
        {
            if(Params.Pracownik[date].Etat.Okres.Contains(date))
                return false;
        }

        return true;
    }

    private bool IsNoKoszty50Procent()
    {
        // Only the value on the first day of the month counts; a zero there blocks Podstawowy even
        // if the value is set later in the month.
        return (decimal)Params.Pracownik[Params.Miesiac.ToFromTo().From].Podatki.Koszty50Procent == decimal.Zero;
    }

    private bool IsCechaCopyRight()
    {
        string cechaFiltrujaca = TimeTrackingCrConfig.GetTimeTrackingConfig(Context.Session).CechaFiltrujaca;
        // An unset filter feature name throws rather than treating the employee as not eligible.
        if (string.IsNullOrEmpty(cechaFiltrujaca))
            throw new Exception("Uzupełnij nazwe cechy filtrującej w ustawieniach!");

        return (bool)Params.Pracownik.Features[cechaFiltrujaca, Params.Miesiac.ToFromTo().From];
    }
    
	#region Params

	public class RejestracjaPracyTworczejParams : ContextBase
	{
		public YearMonth Miesiac { get; set; } = YearMonth.Today;

		public RejestracjaPracyTworczejParams(Context context) : base(context)
		{
		}

		/// <summary>
		/// Reflects the configured type on each read; it is not stored in the parameters.
		/// </summary>
		public TypWnioskuCr Typ => TimeTrackingCrConfig.GetTimeTrackingConfig(Context.Session).TypCr;
        
		public Pracownik Pracownik { get; set; }
	}

	#endregion
}
