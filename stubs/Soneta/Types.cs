// Stand-in of the host ERP's Soneta.Types namespace, written for this project: plain value types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Soneta.Types
{
    public struct Date : IComparable<Date>, IComparable, IEquatable<Date>, IFormattable
    {
        readonly int day;
        Date(int day) { this.day = day; }
        public Date(int year, int month, int day) : this((int)(new DateTime(year, month, day) - DateTime.MinValue).TotalDays) { }
        public Date(DateTime time) : this((int)(time.Date - DateTime.MinValue).TotalDays) { }

        public static readonly Date MinValue = default;
        public static readonly Date Empty = default;
        public static readonly Date MaxValue = new Date(9999, 12, 31);
        public static Date Today => new Date(DateTime.Today);
        public static Date Now => new Date(DateTime.Now);

        public DateTime ToDateTime() => DateTime.MinValue.AddDays(day);
        public int Year => ToDateTime().Year;
        public int Month => ToDateTime().Month;
        public int Day => ToDateTime().Day;
        public DayOfWeek DayOfWeek => ToDateTime().DayOfWeek;
        public bool IsValid => this != Empty && this != MaxValue;
        public Date AddDays(int days) => new Date(day + days);
        public YearMonth ToYearMonth() => new YearMonth(Year, Month);

        public int CompareTo(Date other) => day.CompareTo(other.day);
        public int CompareTo(object obj) => CompareTo((Date)obj);
        public bool Equals(Date other) => day == other.day;
        public override bool Equals(object obj) => obj is Date d && Equals(d);
        public override int GetHashCode() => day;
        public static bool operator ==(Date a, Date b) => a.day == b.day;
        public static bool operator !=(Date a, Date b) => a.day != b.day;
        public static bool operator <(Date a, Date b) => a.day < b.day;
        public static bool operator >(Date a, Date b) => a.day > b.day;
        public static bool operator <=(Date a, Date b) => a.day <= b.day;
        public static bool operator >=(Date a, Date b) => a.day >= b.day;
        public override string ToString() => ToString(null, null);
        public string ToString(string format, IFormatProvider provider) =>
            ToDateTime().ToString(string.IsNullOrEmpty(format) ? "yyyy-MM-dd" : format, provider ?? CultureInfo.InvariantCulture);
    }

    public struct YearMonth : IComparable<YearMonth>, IComparable, IEquatable<YearMonth>
    {
        public YearMonth(int year, int month) { Year = year; Month = month; }
        public int Year { get; }
        public int Month { get; }
        public static readonly YearMonth Empty = default;
        public static YearMonth Today => Date.Today.ToYearMonth();
        public Date FirstDay => new Date(Year, Month, 1);
        public FromTo ToFromTo() => new FromTo(FirstDay, AddMonths(1).FirstDay.AddDays(-1));
        public YearMonth AddMonths(int months)
        {
            int index = Year * 12 + Month - 1 + months;
            return new YearMonth(index / 12, index % 12 + 1);
        }
        int Index => Year * 12 + Month;
        public int CompareTo(YearMonth other) => Index.CompareTo(other.Index);
        public int CompareTo(object obj) => CompareTo((YearMonth)obj);
        public bool Equals(YearMonth other) => Index == other.Index;
        public override bool Equals(object obj) => obj is YearMonth m && Equals(m);
        public override int GetHashCode() => Index;
        public static bool operator ==(YearMonth a, YearMonth b) => a.Index == b.Index;
        public static bool operator !=(YearMonth a, YearMonth b) => a.Index != b.Index;
        public static bool operator <(YearMonth a, YearMonth b) => a.Index < b.Index;
        public static bool operator >(YearMonth a, YearMonth b) => a.Index > b.Index;
        public static bool operator <=(YearMonth a, YearMonth b) => a.Index <= b.Index;
        public static bool operator >=(YearMonth a, YearMonth b) => a.Index >= b.Index;
        public override string ToString() => $"{Month:00}.{Year}";
    }

    /// <summary>A period of days, both ends included; enumerates its days.</summary>
    public struct FromTo : IEnumerable<Date>, IEquatable<FromTo>
    {
        public FromTo(Date from, Date to) { From = from; To = to; }
        public Date From { get; }
        public Date To { get; }
        public bool Contains(Date date) => From <= date && date <= To;
        public bool Intersects(FromTo other) => From <= other.To && other.From <= To;
        public IEnumerator<Date> GetEnumerator()
        {
            for (var d = From; d <= To; d = d.AddDays(1)) yield return d;
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public bool Equals(FromTo other) => From == other.From && To == other.To;
        public override bool Equals(object obj) => obj is FromTo f && Equals(f);
        public override int GetHashCode() => HashCode.Combine(From, To);
        public override string ToString() => $"{From}...{To}";
    }

    /// <summary>A span of time in whole minutes.</summary>
    public struct Time : IComparable<Time>, IComparable, IEquatable<Time>
    {
        public Time(int hours, int minutes) { TotalMinutes = hours * 60 + minutes; }
        public int TotalMinutes { get; private set; }
        public static readonly Time Zero = default;
        public static readonly Time Empty = default;
        static Time Minutes(double minutes) => new Time { TotalMinutes = (int)Math.Round(minutes) };
        public double TotalHours => TotalMinutes / 60.0;
        public static Time operator +(Time a, Time b) => Minutes(a.TotalMinutes + b.TotalMinutes);
        public static Time operator -(Time a, Time b) => Minutes(a.TotalMinutes - b.TotalMinutes);
        public static Time operator *(Time a, double factor) => Minutes(a.TotalMinutes * factor);
        public int CompareTo(Time other) => TotalMinutes.CompareTo(other.TotalMinutes);
        public int CompareTo(object obj) => CompareTo((Time)obj);
        public bool Equals(Time other) => TotalMinutes == other.TotalMinutes;
        public override bool Equals(object obj) => obj is Time t && Equals(t);
        public override int GetHashCode() => TotalMinutes;
        public static bool operator ==(Time a, Time b) => a.TotalMinutes == b.TotalMinutes;
        public static bool operator !=(Time a, Time b) => a.TotalMinutes != b.TotalMinutes;
        public static bool operator <(Time a, Time b) => a.TotalMinutes < b.TotalMinutes;
        public static bool operator >(Time a, Time b) => a.TotalMinutes > b.TotalMinutes;
        public static bool operator <=(Time a, Time b) => a.TotalMinutes <= b.TotalMinutes;
        public static bool operator >=(Time a, Time b) => a.TotalMinutes >= b.TotalMinutes;
        public override string ToString() => $"{(TotalMinutes < 0 ? "-" : "")}{Math.Abs(TotalMinutes) / 60}:{Math.Abs(TotalMinutes) % 60:00}";
    }

    public struct Percent : IEquatable<Percent>
    {
        readonly decimal value;
        public Percent(decimal value) { this.value = value; }
        public Percent(int part, int whole) : this(whole == 0 ? 0m : (decimal)part / whole) { }
        public static readonly Percent Zero = default;
        public static explicit operator decimal(Percent p) => p.value;
        public bool Equals(Percent other) => value == other.value;
        public override bool Equals(object obj) => obj is Percent p && Equals(p);
        public override int GetHashCode() => value.GetHashCode();
        public static bool operator ==(Percent a, Percent b) => a.value == b.value;
        public static bool operator !=(Percent a, Percent b) => a.value != b.value;
        public override string ToString() => (value * 100m).ToString("0.##", CultureInfo.InvariantCulture) + "%";
    }

    public struct DoubleCy
    {
        public DoubleCy(decimal value, string symbol = "PLN") { Value = value; Symbol = symbol; }
        public decimal Value { get; }
        public string Symbol { get; }
        public override string ToString() => $"{Value} {Symbol}";
    }

    public struct Fraction
    {
        public Fraction(int numerator, int denominator) { Numerator = numerator; Denominator = denominator; }
        public int Numerator { get; }
        public int Denominator { get; }
        public static explicit operator double(Fraction f) => f.Denominator == 0 ? 0 : (double)f.Numerator / f.Denominator;
        public override string ToString() => $"{Numerator}/{Denominator}";
    }

    /// <summary>A file handed to an action: its name and its bytes.</summary>
    public class NamedStream
    {
        readonly byte[] data;
        public NamedStream(string fileName, byte[] data) { FileName = fileName; this.data = data; }
        public static NamedStream FromFile(string path) => new NamedStream(Path.GetFileName(path), File.ReadAllBytes(path));
        public string FileName { get; }
        public byte[] GetData() => data;
    }

    public enum VerifierType { Error, AbortEdit, Warning }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string caption) { Caption = caption; }
        public string Caption { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class MaxLengthAttribute : Attribute
    {
        public MaxLengthAttribute(int length) { Length = length; }
        public int Length { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class RequiredAttribute : Attribute { }
}
