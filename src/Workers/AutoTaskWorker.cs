using System;
using Soneta.Business;
using Soneta.Types;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.copyright.Model;

[assembly: Worker(typeof(dorbenor.timetracking.copyright.Workers.AutoTaskWorker), typeof(RejPracyTworczej))]

namespace dorbenor.timetracking.copyright.Workers;

/// <summary>
/// Worker behind the toolbar action that runs one configured AutoTask for a chosen month.
/// </summary>
public class AutoTaskWorker
{
    [Context]
    public Context Context { get; set; }

    [Context]
    public AutoTaskWorkerParams Params { get; set; }

    [Action("Auto task CR",
        Target = ActionTarget.ToolbarWithText, 
        Mode = ActionMode.SingleSession | ActionMode.ReadOnlySession)]
    public void CloseAuto()
    {
        // The task is looked up by the symbol of the task picked in the parameters; an unknown
        // symbol, or no task picked, yields null rather than an exception.
        AutoTask autoTask = TimeTrackingCoreModule.GetInstance(Context).AutoTasks
            .WgSymbol[Params.AutoTask?.Symbol];

        // No matching task means nothing to run, so the action ends quietly.
        if (autoTask == null)
            return;
      
        autoTask.Process(Params.Miesiac);
    }
    
    #region Params
    public class AutoTaskWorkerParams : ContextBase
    {
        /// <summary>
        /// Defaults to the current month, so running without a change processes this month.
        /// </summary>
        public YearMonth Miesiac { get; set; } = YearMonth.Today;
        
        public AutoTaskWorkerParams(Context context) : base(context)
        {
        }

        public AutoTask AutoTask { get; set; }
    }

    #endregion
}
