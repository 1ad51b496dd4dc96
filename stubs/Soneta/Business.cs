// Stand-in of the host ERP's Soneta.Business namespace, written for this project:
// an in-memory database with sessions, tables, rows, records, keys, sub-tables and views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Soneta.Business.App;
using Soneta.Types;

namespace Soneta.Business
{
    public interface ISessionable { Session Session { get; } }

    public interface IRow : ISessionable
    {
        int ID { get; }
        RowState State { get; }
    }

    public interface ITransaction : IDisposable
    {
        void Commit();
        void CommitUI();
    }

    public interface IRowInvoker { void Invoke(Action<RowBase> invoker); }

    public interface IRecordInvoker<TRow, TResult>
    {
        TResult InvokeAction(Delegate action, Action<Record, Delegate> call);
    }

    public enum RowState { Detached = 0, None = 0, Added, Modified, Deleted }

    public enum AccessRights { Denied, ReadOnly, Granted }

    public enum VerifierAction { Add, Edit, Delete }

    public delegate void RowDelegate<TRow>(TRow row);
    public delegate void RowDelegate<TRow, TValue>(TRow row, ref TValue value);
    public delegate void RowAccessRightsDelegate<TRow>(TRow row, ref AccessRights rights);
    public delegate void RowReadOnlyDelegate<TRow>(TRow row, ref bool readOnly);

    /// <summary>The rows of every table, shared by all sessions of all logins to it.</summary>
    public class Database
    {
        readonly Dictionary<TableInfo, List<Row>> rows = new Dictionary<TableInfo, List<Row>>();
        readonly Dictionary<(string, string), Type> features = new Dictionary<(string, string), Type>();
        readonly Dictionary<Type, object> settings = new Dictionary<Type, object>();
        int lastId;

        internal List<Row> Rows(TableInfo info)
        {
            if (!rows.TryGetValue(info, out var list)) rows[info] = list = new List<Row>();
            return list;
        }

        internal int NextId() => ++lastId;

        /// <summary>Defines a feature of the rows of a table, with the type of its values.</summary>
        public void DefineFeature(string table, string name, Type type) => features[(table, name)] = type;

        internal Type FeatureType(string table, string name) => features.TryGetValue((table, name), out var t) ? t : null;

        /// <summary>A settings object kept once per database (company data and the like).</summary>
        public T Settings<T>() where T : class, new()
        {
            if (!settings.TryGetValue(typeof(T), out var value)) settings[typeof(T)] = value = new T();
            return (T)value;
        }
    }

    public class Session : ISessionable, IDisposable
    {
        public Session(Login login, bool readOnly)
        {
            Login = login;
            ReadOnly = readOnly;
            Tables = new Tables(this);
            Keys = new Keys(this);
            Modules = new Modules(this);
        }

        public Login Login { get; }
        public bool ReadOnly { get; }
        Session ISessionable.Session => this;
        public Tables Tables { get; }
        public Keys Keys { get; }
        public Modules Modules { get; }
        public Verifiers Verifiers { get; } = new Verifiers();
        public event EventHandler Changed;

        /// <summary>
        /// editMode is ignored, and the transaction's Commit and Dispose are empty, so edits made
        /// inside a using block that ends without Commit are kept here. In enova365, Logout(true)
        /// opens an edit transaction whose changes are dropped when it is disposed without Commit.
        /// </summary>
        public ITransaction Logout(bool editMode) => new Transaction();

        /// <summary>Runs the session's verifiers; any failing one stops the save.</summary>
        public void Save() => Verifiers.VerifyAllErrors();

        public void InvokeChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>The given row as seen by this session: the rows are shared, so the same row.</summary>
        public IRow this[IRow row] => row;

        public Context GetEmptyContext() => Context.Empty.Clone(this);

        public void Dispose() { }

        /// <summary>Edits go straight to the shared rows, so a commit has nothing left to write.</summary>
        class Transaction : ITransaction
        {
            public void Commit() { }
            public void CommitUI() { }
            public void Dispose() { }
        }
    }

    /// <summary>Objects of a session made on first use from their description.</summary>
    public abstract class SessionCache<TInfo, TValue>
    {
        readonly Dictionary<TInfo, TValue> items = new Dictionary<TInfo, TValue>();
        protected SessionCache(Session session) { Session = session; }
        protected Session Session { get; }
        protected abstract TValue Create(TInfo info);
        public TValue this[TInfo info]
        {
            get
            {
                if (!items.TryGetValue(info, out var value)) items[info] = value = Create(info);
                return value;
            }
        }
    }

    public class Tables : SessionCache<TableInfo, Table>
    {
        internal Tables(Session session) : base(session) { }
        protected override Table Create(TableInfo info)
        {
            var table = info.CreateTable();
            table.Session = Session;
            table.Info = info;
            return table;
        }
        public Table this[string name] => this[TableInfo.ByName(name)];
    }

    public class Keys : SessionCache<KeyInfo, Key>
    {
        internal Keys(Session session) : base(session) { }
        protected override Key Create(KeyInfo info)
        {
            var key = info.Creator(Session.Tables[info.TableInfo]);
            key.Info = info;
            return key;
        }
    }

    public class Modules : SessionCache<ModuleInfo, Module>
    {
        internal Modules(Session session) : base(session) { }
        protected override Module Create(ModuleInfo info) => info.Creator(Session);
    }

    public abstract class Module : ISessionable
    {
        protected Module(Session session) { Session = session; }
        public Session Session { get; }
    }

    public abstract class Record
    {
        public abstract Record Clone();
        public abstract void Load(RecordReader reader);
    }

    public abstract class GuidedRecord : Record
    {
        public Guid Guid;
    }

    /// <summary>Reads a record's stored values one after another.</summary>
    public class RecordReader
    {
        readonly Session session;
        readonly Queue<object> values;
        public RecordReader(Session session, params object[] values)
        {
            this.session = session;
            this.values = new Queue<object>(values);
        }
        object Next() => values.Dequeue();
        public Guid Read_guid() => (Guid)Next();
        public string Read_string() => (string)Next() ?? "";
        public int Read_int() => Convert.ToInt32(Next());
        public bool Read_boolean() => (bool)Next();
        public Date Read_date() => (Date)Next();
        public YearMonth Read_YearMonth() => (YearMonth)Next();
        public FromTo Read_FromTo() => (FromTo)Next();
        public Percent Read_percent() => (Percent)Next();
        public DoubleCy Read_doublecy() => (DoubleCy)Next();
        public Time Read_time() => (Time)Next();
        public IRow Read_Row(string table) => Read_Row(TableInfo.ByName(table));
        public IRow Read_Row(TableInfo table)
        {
            int id = Read_int();
            return id == 0 ? null : session.Tables[table][id];
        }
    }

    public class RowCreator
    {
        public RowCreator(Record record) { Record = record; }
        public Record Record { get; }
    }

    public abstract class RowBase { }

    /// <summary>A part of a row that keeps its values in the parent's record.</summary>
    public abstract class SubRow : RowBase
    {
        public Row Parent { get; private set; }
        public string Name { get; private set; }
        public void AssignParent(Row parent, string name)
        {
            Parent = parent;
            Name = name;
        }
    }

    public abstract class Row : RowBase, IRow
    {
        protected Row(bool isNew) { }
        protected Row() : this(true) { }

        public int ID { get; private set; }
        public RowState State { get; private set; }
        public Session Session { get; private set; }
        internal Record Record { get; private set; }
        TableInfo attachedTo;

        public Table Table => Session?.Tables[attachedTo ?? TableInfo];
        public Module Module => Table?.Module;
        protected virtual TableInfo TableInfo => attachedTo;
        protected virtual Row PrimaryRow => null;
        protected virtual void AssignRecord(Record rec) { }

        /// <summary>Makes the row's record (of the table's record class) when it has none yet.</summary>
        protected void GetRecord()
        {
            if (Record == null && TableInfo?.RecordType != null)
                Record = (Record)Activator.CreateInstance(TableInfo.RecordType);
            AssignRecord(Record);
        }

        protected void GetEdit(bool noRecord, bool skipCheck = false)
        {
            // The noRecord and skipCheck flags are ignored, and neither an open edit transaction
            // nor a read-only session is checked, so a row edited outside Logout(true) changes
            // here without error. In enova365 such an edit throws.
            if (Record == null) GetRecord();
            if (State != RowState.Detached) OnEditing();
        }

        /// <summary>Keys are computed from the rows when read, so there is no entry to move.</summary>
        protected void ResyncSet(KeyInfo key) { }

        protected IRow GetRowReference(ref IRow field)
        {
            if (field != null && field.State == RowState.Deleted) field = null;
            return field;
        }

        protected MemoText CreateMemoText(string name) => new MemoText("");

        public virtual AccessRights GetObjectRight() => CalcObjectRight();
        protected virtual AccessRights GetParentsObjectRight() => CalcParentsObjectRight();
        /// <summary>
        /// Rights come only from the session's ReadOnly flag, so every row of a writable session is
        /// Granted, whatever the operator. In enova365, object rights also follow the operator's
        /// permissions.
        /// </summary>
        protected AccessRights CalcObjectRight() => Session != null && Session.ReadOnly ? AccessRights.ReadOnly : AccessRights.Granted;
        protected AccessRights CalcParentsObjectRight() => PrimaryRow?.GetObjectRight() ?? AccessRights.Granted;
        protected virtual bool CalcReadOnly() => false;

        protected virtual void OnAdded() { }
        protected virtual void OnLoaded() { }
        protected virtual void OnEditing() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnRepacked() { }

        internal void Attach(Table table, Record loaded)
        {
            if (State != RowState.Detached) throw new RowException(this, "Wiersz jest już dodany do tabeli.");
            Session = table.Session;
            attachedTo = table.Info;
            if (loaded != null) Record = loaded;
            if (Record == null) GetRecord();
            // A new row gets a positive ID at once from one counter shared by every table of the
            // database, so no two rows of any tables share an ID, and IDs start at 1. In enova365,
            // a newly added row carries a temporary negative ID until the session is saved.
            ID = table.Session.Login.Database.NextId();
            if (Record is GuidedRecord guided && guided.Guid == Guid.Empty) guided.Guid = Guid.NewGuid();
            State = RowState.Added;
            table.Rows.Add(this);
            if (loaded == null) OnAdded();
            else { AssignRecord(Record); OnLoaded(); }
        }

        public void Delete()
        {
            OnDeleting();
            Table.Rows.Remove(this);
            State = RowState.Deleted;
            OnDeleted();
        }
    }

    public abstract class GuidedRow : Row
    {
        readonly Guid guid = Guid.NewGuid();
        protected GuidedRow(bool isNew) : base(isNew) { }
        protected GuidedRow() : base(true) { }
        public Guid Guid => Record is GuidedRecord g ? g.Guid : guid;
    }

    public abstract class Table : IEnumerable
    {
        public Session Session { get; internal set; }
        public TableInfo Info { get; internal set; }
        internal List<Row> Rows => Session.Login.Database.Rows(Info);

        /// <summary>The module that declares the table's class.</summary>
        public Module Module
        {
            get
            {
                for (var type = GetType(); type != null; type = type.BaseType)
                    if (type.DeclaringType != null && typeof(Module).IsAssignableFrom(type.DeclaringType))
                        return (Module)type.DeclaringType.GetMethod("GetInstance", new[] { typeof(ISessionable) }).Invoke(null, new object[] { Session });
                return null;
            }
        }

        public virtual void AddRow(Row row) => row.Attach(this, null);

        /// <summary>Adds a row read from storage: made by CreateRow from its record.</summary>
        public Row Load(Record record)
        {
            var row = CreateRow(new RowCreator(record));
            row.Attach(this, record);
            return row;
        }

        protected virtual Row CreateRow(RowCreator creator) =>
            (Row)Info.RowType.GetConstructor(new[] { typeof(RowCreator) }).Invoke(new object[] { creator });

        protected virtual void PrepareNames(StringBuilder names, string divider) { }

        /// <summary>The stored field names of the table's records, each after the divider.</summary>
        public string FieldNames(string divider)
        {
            var names = new StringBuilder();
            PrepareNames(names, divider);
            return names.ToString();
        }

        public Row this[int id] => Rows.Find(r => r.ID == id);

        public Row[] this[int[] ids]
        {
            get
            {
                var result = Array.CreateInstance(Info.RowType, ids.Length);
                for (int i = 0; i < ids.Length; i++) result.SetValue(this[ids[i]], i);
                return (Row[])result;
            }
        }

        public Row this[Guid guid] => Rows.Find(r => r is GuidedRow g && g.Guid == guid);

        public IQueryable<T> AsQuery<T>() => Rows.Cast<T>().ToList().AsQueryable();

        public IEnumerator GetEnumerator() => Rows.ToList().GetEnumerator();
    }

    public abstract class GuidedTable : Table
    {
        readonly Dictionary<int, Type> selectorTypes = new Dictionary<int, Type>();

        /// <summary>Learns which row class stands for each value of the selector field.</summary>
        public override void AddRow(Row row)
        {
            base.AddRow(row);
            if (Info.SelectorFieldName != null && row.Record != null)
                selectorTypes[Convert.ToInt32(row.Record.GetType().GetField(Info.SelectorFieldName).GetValue(row.Record))] = row.GetType();
        }

        protected Row CreateRow(int selector, RowCreator creator)
        {
            var type = selectorTypes.TryGetValue(selector, out var t) ? t : Info.RowType;
            return (Row)type.GetConstructor(new[] { typeof(RowCreator) }).Invoke(new object[] { creator });
        }
    }

    public class View : IEnumerable
    {
        readonly List<Row> rows;
        public View(IEnumerable<Row> rows) { this.rows = rows.ToList(); }
        public int Count => rows.Count;
        public IEnumerator GetEnumerator() => rows.GetEnumerator();
    }

    /// <summary>A key of a table: its rows in the order of the key's data, computed when read.</summary>
    public abstract class Key : IEnumerable
    {
        protected Key(Table table) { Table = table; }
        public Table Table { get; }
        public KeyInfo Info { get; internal set; }
        protected abstract object[] GetData(Row row, Record rec);

        internal object[] Data(Row row) => GetData(row, row.Record);

        internal IEnumerable<Row> Rows() => Rows(new object[0]);

        /// <summary>The rows whose key data starts with the prefix, in key order; each row's data is computed once.</summary>
        internal IEnumerable<Row> Rows(object[] prefix)
        {
            var data = Table.Rows.ToDictionary(r => r, Data);
            var list = data.Keys.Where(r => Values.StartsWith(data[r], prefix)).ToList();
            list.Sort((a, b) => Values.Compare(data[a], data[b]));
            return list;
        }

        public Row FindRow(params object[] values) => Rows(values).FirstOrDefault();

        public IEnumerator GetEnumerator() => Rows().GetEnumerator();
    }

    public abstract class Key<T> : Key, IEnumerable<T> where T : class
    {
        protected Key(Table table) : base(table) { }
        public T Find(params object[] values) => FindRow(values) as T;
        public SubTable<T> this[RowCondition condition] => new SubTable<T>(this)[condition];

        public SubTable CreateSubTable(Row row) =>
            Info?.SubTableCreator != null ? Info.SubTableCreator(new SubTable(this), row) : new SubTable<T>(this, row);

        public new IEnumerator<T> GetEnumerator() => Rows().Cast<T>().GetEnumerator();
    }

    /// <summary>The rows of a key whose data starts with the given values, optionally narrowed by a condition.</summary>
    public class SubTable : IEnumerable
    {
        public SubTable(Key key, params object[] values)
        {
            Key = key;
            Values = values ?? new object[0];
        }
        public Key Key { get; }
        public object[] Values { get; }
        public RowCondition Condition { get; protected set; }

        internal IEnumerable<Row> Rows() => Key.Rows(Values).Where(r => Condition == null || Condition.IsTrue(r));

        public View CreateView() => new View(Rows());

        public SubTable this[RowCondition condition] => new SubTable(Key, Values) { Condition = Condition == null ? condition : Condition & condition };

        public IEnumerator GetEnumerator() => Rows().ToList().GetEnumerator();
    }

    public class SubTable<T> : SubTable, IEnumerable<T> where T : class
    {
        public SubTable(Key key, params object[] values) : base(key, values) { }
        public SubTable(SubTable subTable, Row row) : base(subTable.Key, subTable.Values.Append(row).ToArray()) { }

        public new SubTable<T> this[RowCondition condition] =>
            new SubTable<T>(Key, Values) { Condition = Condition == null ? condition : Condition & condition };

        public new IEnumerator<T> GetEnumerator() => Rows().Cast<T>().ToList().GetEnumerator();
    }

    /// <summary>Comparison of key and field values: rows by identity, enums by number, the rest by their own order.</summary>
    public static class Values
    {
        public static new bool Equals(object a, object b)
        {
            if (a is IRow || b is IRow) return ReferenceEquals(a, b);
            if (a is Enum || b is Enum)
                return a != null && b != null && Convert.ToInt64(a) == Convert.ToInt64(b);
            return object.Equals(a, b);
        }

        public static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is IRow ra && b is IRow rb) return ra.ID.CompareTo(rb.ID);
            if (a is Enum || b is Enum) return Convert.ToInt64(a).CompareTo(Convert.ToInt64(b));
            if (a is string sa && b is string sb) return string.CompareOrdinal(sa, sb);
            return ((IComparable)a).CompareTo(b);
        }

        internal static int Compare(object[] a, object[] b)
        {
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
            {
                int c = Compare(a[i], b[i]);
                if (c != 0) return c;
            }
            return a.Length.CompareTo(b.Length);
        }

        internal static bool StartsWith(object[] data, object[] prefix) =>
            prefix.Length <= data.Length && prefix.Select((v, i) => Equals(data[i], v)).All(x => x);
    }

    /// <summary>A long text stored with a row.</summary>
    public class MemoText
    {
        readonly string text;
        public MemoText(string text) { this.text = text ?? ""; }
        public MemoText Clone() => new MemoText(text);
        public static implicit operator MemoText(string text) => new MemoText(text);
        public static explicit operator string(MemoText memo) => memo?.text;
        public override string ToString() => text;
    }

    public class RowException : Exception
    {
        public RowException(IRow row, string message) : base(message) { Row = row; }
        public IRow Row { get; }
    }

    public class RequiredException : RowException
    {
        public RequiredException(IRow row, string field) : base(row, $"Pole {field} jest wymagane.") { }
    }

    public class ValueToLongException : RowException
    {
        public ValueToLongException(IRow row, string field, int length) : base(row, $"Wartość pola {field} jest dłuższa niż {length} znaków.") { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ParentTableAttribute : Attribute
    {
        public ParentTableAttribute(string table) { Table = table; }
        public string Table { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ChildTableAttribute : Attribute
    {
        public ChildTableAttribute(string name, string rowType, string parentField) { Name = name; RowType = rowType; ParentField = parentField; }
        public string Name { get; }
        public string RowType { get; }
        public string ParentField { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class GridColsAttribute : Attribute
    {
        public GridColsAttribute(string[] columns) { Columns = columns; }
        public string[] Columns { get; }
    }
}

namespace Soneta.Business
{
    /// <summary>A key whose data is computed by a function of the row (used by the stand-in's own tables).</summary>
    public class DataKey<T> : Key<T> where T : class
    {
        readonly Func<T, object[]> data;
        public DataKey(Table table, Func<T, object[]> data) : base(table) { this.data = data; }
        protected override object[] GetData(Row row, Record rec) => data((T)(object)row);
    }
}
