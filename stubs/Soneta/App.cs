// Stand-in of the host ERP's Soneta.Business.App namespace, written for this project:
// table, key and module descriptions, the login over one in-memory database, database initializers.
using System;
using System.Collections.Generic;
using System.Globalization;
using Soneta.Business;

namespace Soneta.Business.App
{
    /// <summary>Describes a table: its name, table class, row class and record class.</summary>
    public class TableInfo
    {
        static readonly List<TableInfo> all = new List<TableInfo>();

        public TableInfo(string name, Type tableType, Type rowType, Type recordType = null)
        {
            Name = name;
            TableType = tableType;
            RowType = rowType;
            RecordType = recordType;
            lock (all) all.Add(this);
        }

        public string Name { get; }
        public Type TableType { get; }
        public Type RowType { get; }
        public Type RecordType { get; }
        public bool IsConfig { get; set; }
        public string SelectorFieldName { get; set; }
        public string[] InterfaceNames { get; set; }

        public static TableInfo ByName(string name)
        {
            lock (all) return all.Find(t => t.Name == name);
        }

        internal Table CreateTable() => (Table)Activator.CreateInstance(TableType, true);

        public class Create<TTable, TRow, TRecord> : TableInfo where TTable : Table where TRow : Row where TRecord : Record
        {
            public Create(string name) : base(name, typeof(TTable), typeof(TRow), typeof(TRecord)) { }
        }
    }

    /// <summary>Describes a key of a table and how the key object is made.</summary>
    public class KeyInfo
    {
        public KeyInfo(TableInfo table, Func<Table, Key> creator)
        {
            TableInfo = table;
            Creator = creator;
        }

        public TableInfo TableInfo { get; }
        public Func<Table, Key> Creator { get; }
        public string Name { get; set; }
        public bool PrimaryKey { get; set; }
        public bool Unique { get; set; }
        public bool ExclusiveGetLock { get; set; }
        public string[] KeyFields { get; set; }
        public string RelationTo { get; set; }
        public string CollectionName { get; set; }
        public Func<SubTable, Row, SubTable> SubTableCreator { get; set; }
    }

    public class ModuleInfo
    {
        public ModuleInfo(Func<Session, Module> creator) { Creator = creator; }
        public Func<Session, Module> Creator { get; }
    }

    /// <summary>The user logged in to one database; all its sessions share that database.</summary>
    public class Login
    {
        public Login(Database database) { Database = database; }
        public Database Database { get; }
        public WebUser WebUserInstance { get; set; }
        public string Operator { get; set; } = "Administrator";
        public bool IsWebUser => WebUserInstance != null;
        public Session CreateSession() => CreateSession(false, false);
        public Session CreateSession(bool readOnly, bool config) => new Session(this, readOnly);
    }

    /// <summary>A user of the web client, hosted by a row (for example an employee).</summary>
    public class WebUser
    {
        public WebUser(Row host, CultureInfo culture) { Host = host; culture_ = culture; }
        readonly CultureInfo culture_;
        public Row Host { get; }
        public Type HostType => Host.GetType();
        public CultureInfo GetCultureInfo() => culture_;
    }

    /// <summary>Called by the host on a database of the given version, to seed its data.</summary>
    public interface IDatabaseInitializer
    {
        void Initialize(Login login, int version);
    }
}
