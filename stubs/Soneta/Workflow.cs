// Stand-in of the host ERP's Soneta.Workflow namespace, written for this project:
// workflow definitions with their start step, workflows and their tasks.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Business.Db;

namespace Soneta.Workflow
{
    /// <summary>
    /// Definitions, workflows and tasks are rows in WorkflowModule's session tables; a definition
    /// is found by symbol, a workflow's Tasks are picked from the whole task table by reference,
    /// and Start runs the definition's StartStep delegate, giving back the workflow itself when no
    /// step is set.
    /// </summary>
    public interface ITaskUser { }

    public enum OperatorRoleType { TaskUser, Role }

    public class WorkflowModule : Module
    {
        static readonly ModuleInfo info = new ModuleInfo(s => new WorkflowModule(s));
        public static readonly TableInfo WFDefsInfo = new TableInfo("WFDefs", typeof(WFDefinitionTable), typeof(WFDefinition));
        public static readonly TableInfo WFWorkflowsInfo = new TableInfo("WFWorkflows", typeof(WFWorkflowTable), typeof(WFWorkflow));
        public static readonly TableInfo TasksInfo = new TableInfo("Tasks", typeof(TaskTable), typeof(Task));
        WorkflowModule(Session session) : base(session) { }
        public static WorkflowModule GetInstance(ISessionable session) => (WorkflowModule)session.Session.Modules[info];

        public WFDefinitionTable WFDefs => (WFDefinitionTable)Session.Tables[WFDefsInfo];
        public WFWorkflowTable WFWorkflows => (WFWorkflowTable)Session.Tables[WFWorkflowsInfo];
        public TaskTable Tasks => (TaskTable)Session.Tables[TasksInfo];

        public class WFDefinitionTable : Table
        {
            public SymbolKey WgSymbolu => new SymbolKey(this);
            public class SymbolKey : DataKey<WFDefinition>
            {
                public SymbolKey(Table table) : base(table, d => new object[] { d.Symbol, d.ID }) { }
                public WFDefinition this[string symbol] => Find(symbol);
            }
        }

        public class WFWorkflowTable : Table
        {
            public DefinitionKey WgWorkflowDefinition => new DefinitionKey(this);
            public class DefinitionKey : DataKey<WFWorkflow>
            {
                public DefinitionKey(Table table) : base(table, w => new object[] { w.WorkflowDefinition, w.ID }) { }
                public SubTable<WFWorkflow> this[WFDefinition definition] => new SubTable<WFWorkflow>(this, definition);
            }
        }

        public class TaskTable : Table { }
    }

    /// <summary>A workflow definition; its start step is what the engine runs on a new workflow.</summary>
    public class WFDefinition : GuidedRow
    {
        public string Symbol { get; set; } = "";
        public string Nazwa { get; set; } = "";
        public Func<WFWorkflow, Context, WFWorkflow> StartStep { get; set; }
        public override string ToString() => Symbol;
    }

    public class WFWorkflow : GuidedRow
    {
        public WFWorkflow(WFDefinition definition)
        {
            WorkflowDefinition = definition;
            Features = new FeatureCollection(this, "WFWorkflows");
        }
        public WFDefinition WorkflowDefinition { get; }
        public bool IsClosed { get; set; }
        public FeatureCollection Features { get; }
        public IEnumerable<Task> Tasks => WorkflowModule.GetInstance(this).Tasks.Cast<Task>().Where(t => t.WFWorkflow == this).ToList();

        /// <summary>Runs the definition's start step with the context, as the engine does on a new workflow.</summary>
        public WFWorkflow Start(Context context) => WorkflowDefinition.StartStep?.Invoke(this, context) ?? this;

        public override string ToString() => $"{WorkflowDefinition?.Symbol} {ID}";
    }

    public class Task : GuidedRow
    {
        public Task(WFWorkflow workflow) { WFWorkflow = workflow; }
        public WFWorkflow WFWorkflow { get; }
        public string Nazwa { get; set; } = "";
        public ITaskUser TaskUser { get; set; }
        public OperatorRoleType OperatorRoleType { get; set; }
        public Guid RoleGuid { get; set; }
        public bool IsClosed { get; set; }
        public TaskProgress Progress { get; set; }
    }

    /// <summary>The content of a workflow notification being built.</summary>
    public class SysNotificationContentHandleEventArgs : EventArgs
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string To { get; set; }
    }
}
