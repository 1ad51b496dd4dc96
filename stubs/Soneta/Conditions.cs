// Stand-in of the host ERP's row conditions (Soneta.Business), written for this project:
// each condition is evaluated on a row by following a property path such as "Dzien.Pracownik.ID".
using System;
using System.Linq;
using System.Reflection;
using Soneta.Types;

namespace Soneta.Business
{
    public abstract class RowCondition
    {
        public abstract bool IsTrue(object row);

        public static RowCondition operator &(RowCondition a, RowCondition b) => new Combined(a, b, true);
        public static RowCondition operator |(RowCondition a, RowCondition b) => new Combined(a, b, false);

        /// <summary>The value at a dotted path: a property, or a named entry of an indexed object (e.g. Features).</summary>
        public static object GetValue(object target, string path)
        {
            foreach (var name in path.Split('.'))
            {
                if (target == null) return null;
                var property = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                if (property != null)
                    target = property.GetValue(target);
                else
                {
                    var indexer = target.GetType().GetProperty("Item", new[] { typeof(string) })
                        ?? throw new ArgumentException($"Brak pola {name} w {target.GetType().Name}");
                    target = indexer.GetValue(target, new object[] { name });
                }
            }
            return target;
        }

        public static RowCondition IsIntersected(string path, FromTo period) => new Intersected(path, period);

        class Combined : RowCondition
        {
            readonly RowCondition a, b;
            readonly bool and;
            public Combined(RowCondition a, RowCondition b, bool and) { this.a = a; this.b = b; this.and = and; }
            public override bool IsTrue(object row) => and ? a.IsTrue(row) && b.IsTrue(row) : a.IsTrue(row) || b.IsTrue(row);
        }

        class Intersected : RowCondition
        {
            readonly string path;
            readonly FromTo period;
            public Intersected(string path, FromTo period) { this.path = path; this.period = period; }
            public override bool IsTrue(object row) => GetValue(row, path) is FromTo value && value.Intersects(period);
        }

        /// <summary>True when a row of the named table points at this row through the field and meets the condition.</summary>
        public class Exists : RowCondition
        {
            readonly string table, field;
            readonly RowCondition condition;
            public Exists(string table, string field, RowCondition condition) { this.table = table; this.field = field; this.condition = condition; }
            public override bool IsTrue(object row) =>
                ((IRow)row).Session.Tables[table].Cast<object>().Any(r => ReferenceEquals(GetValue(r, field), row) && (condition == null || condition.IsTrue(r)));
        }
    }

    public abstract class FieldCondition : RowCondition
    {
        protected FieldCondition(string path) { Path = path; }
        public string Path { get; }
        protected object Value(object row) => GetValue(row, Path);

        public class Equal : FieldCondition
        {
            readonly object value;
            public Equal(string path, object value) : base(path) { this.value = value; }
            public override bool IsTrue(object row) => Values.Equals(Value(row), value);
        }

        public class In : FieldCondition
        {
            readonly object[] values;
            public In(string path, params object[] values) : base(path) { this.values = values; }
            public override bool IsTrue(object row) { var v = Value(row); return values.Any(x => Values.Equals(v, x)); }
        }

        public class LessEqual : FieldCondition
        {
            readonly object value;
            public LessEqual(string path, object value) : base(path) { this.value = value; }
            public override bool IsTrue(object row) => Values.Compare(Value(row), value) <= 0;
        }

        public class GreaterEqual : FieldCondition
        {
            readonly object value;
            public GreaterEqual(string path, object value) : base(path) { this.value = value; }
            public override bool IsTrue(object row) => Values.Compare(Value(row), value) >= 0;
        }

        public class Null : FieldCondition
        {
            readonly bool isNull;
            public Null(string path, bool isNull) : base(path) { this.isNull = isNull; }
            public override bool IsTrue(object row) => (Value(row) == null) == isNull;
        }
    }
}
