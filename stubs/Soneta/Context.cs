// Stand-in of the host ERP's context and worker registration (Soneta.Business), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business.App;

namespace Soneta.Business
{
    /// <summary>Values handed to actions and workflow steps, one per type.</summary>
    public class Context : ISessionable
    {
        readonly Dictionary<Type, object> values = new Dictionary<Type, object>();
        Context(Session session) { Session = session; }

        public static readonly Context Empty = new Context(null);
        public Session Session { get; }
        public Login Login => Session?.Login;

        public Context Clone(Session session)
        {
            var clone = new Context(session);
            foreach (var pair in values) clone.values[pair.Key] = pair.Value;
            return clone;
        }

        public void Set(object value) => values[value.GetType()] = value;

        public bool Get<T>(out T value)
        {
            var found = Find(typeof(T));
            value = found is T t ? t : default;
            return found != null;
        }

        /// <summary>The value assignable to the type; a value type that is not set comes back as its empty value.</summary>
        public object this[Type type] => Find(type) ?? (type.IsValueType ? Activator.CreateInstance(type) : null);

        object Find(Type type)
        {
            if (type == typeof(Session)) return Session;
            if (type == typeof(Context)) return this;
            return values.TryGetValue(type, out var exact) ? exact : values.Values.FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public abstract class ContextBase : ISessionable
    {
        protected ContextBase(Context context) { Context = context; }
        public Context Context { get; }
        public Session Session => Context.Session;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ContextAttribute : Attribute { }

    public enum ActionTarget { Toolbar, ToolbarWithText, Menu }

    [Flags]
    public enum ActionMode { None = 0, SingleSession = 1, ReadOnlySession = 2 }

    [AttributeUsage(AttributeTargets.Method)]
    public class ActionAttribute : Attribute
    {
        public ActionAttribute(string name) { Name = name; }
        public string Name { get; }
        public ActionTarget Target { get; set; }
        public ActionMode Mode { get; set; }
    }

    /// <summary>Registers a worker class for the rows or tables of the data type.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class WorkerAttribute : Attribute
    {
        public WorkerAttribute(Type workerType, Type dataType) { WorkerType = workerType; DataType = dataType; }
        public Type WorkerType { get; }
        public Type DataType { get; }
    }

    /// <summary>A pick list built from rows, shown with the given columns.</summary>
    public class LookupInfo
    {
        public class EnumerableItem
        {
            public EnumerableItem(string name, IEnumerable items, string[] columns) { Name = name; Items = items; Columns = columns; }
            public string Name { get; }
            public IEnumerable Items { get; }
            public string[] Columns { get; }
            public bool ComboBox { get; set; } = true;
        }
    }

    /// <summary>The named features of a row: plain values and values dated from a day on.</summary>
    public class FeatureCollection
    {
        readonly Row owner;
        readonly string table;
        readonly Dictionary<string, object> plain = new Dictionary<string, object>();
        readonly Dictionary<string, SortedList<Types.Date, object>> dated = new Dictionary<string, SortedList<Types.Date, object>>();

        public FeatureCollection(Row owner, string table) { this.owner = owner; this.table = table; }

        public object this[string name]
        {
            get => plain.TryGetValue(name, out var value) ? value : this[name, Types.Date.Today];
            set => plain[name] = value;
        }

        /// <summary>The value in force on the day; before its first date, the first value.</summary>
        public object this[string name, Types.Date date]
        {
            get
            {
                if (!dated.TryGetValue(name, out var history) || history.Count == 0)
                    return plain.TryGetValue(name, out var value) ? value : EmptyValue(name);
                var inForce = history.Where(p => p.Key <= date).ToList();
                return inForce.Count > 0 ? inForce[^1].Value : history.Values[0];
            }
            set
            {
                if (!dated.TryGetValue(name, out var history)) dated[name] = history = new SortedList<Types.Date, object>();
                history[date] = value;
            }
        }

        object EmptyValue(string name)
        {
            var type = owner.Session?.Login.Database.FeatureType(table, name);
            if (type == null) return null;
            return type == typeof(string) ? "" : type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        public string GetString(string name) => (string)this[name] ?? "";
        public bool GetBool(string name) => this[name] is bool b && b;
        public int GetInt(string name) => this[name] is int i ? i : 0;
        public Types.Time GetTime(string name) => this[name] is Types.Time t ? t : Types.Time.Zero;
        public Types.FromTo GetFromTo(string name) => this[name] is Types.FromTo f ? f : default;
    }
}
