// Stand-in of the host ERP's Soneta.Kalend namespace (work calendar), written for this project:
// calendars with free days and holidays, recorded work days with zones, absences, and the work calculator.
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kadry;
using Soneta.Types;

namespace Soneta.Kalend
{
    public enum TypDnia { Pracy, Wolny, Swieto }

    public class KalendModule : Module
    {
        static readonly ModuleInfo info = new ModuleInfo(s => new KalendModule(s));
        public static readonly TableInfo KalendarzeInfo = new TableInfo("Kalendarze", typeof(PlainTable), typeof(Kalendarz));
        public static readonly TableInfo DefinicjeStrefInfo = new TableInfo("DefinicjeStref", typeof(PlainTable), typeof(DefinicjaStrefy));
        public static readonly TableInfo DniPracyInfo = new TableInfo("DniPracy", typeof(PlainTable), typeof(DzienPracy));
        public static readonly TableInfo StrefyPracyInfo = new TableInfo("StrefyPracy", typeof(StrefaPracyTable), typeof(StrefaPracy));
        public static readonly TableInfo NieobecnosciInfo = new TableInfo("Nieobecnosci", typeof(PlainTable), typeof(OkresNieobecności));
        KalendModule(Session session) : base(session) { }
        public static KalendModule GetInstance(ISessionable session) => (KalendModule)session.Session.Modules[info];

        public Table Kalendarze => Session.Tables[KalendarzeInfo];
        public Table DefinicjeStref => Session.Tables[DefinicjeStrefInfo];
        public Table DniPracy => Session.Tables[DniPracyInfo];
        public StrefaPracyTable StrefyPracy => (StrefaPracyTable)Session.Tables[StrefyPracyInfo];
        public Table Nieobecnosci => Session.Tables[NieobecnosciInfo];

        public class PlainTable : Table { }

        public class StrefaPracyTable : Table
        {
            public DataKey<StrefaPracy> WgDefinicja => new DataKey<StrefaPracy>(this, s => new object[] { s.Definicja?.Kod, s.ID });
        }
    }

    /// <summary>Which days are working days: Monday to Friday unless listed as free days or holidays.</summary>
    public class Kalendarz : Row
    {
        public string Nazwa { get; set; } = "";
        public HashSet<Date> DniWolne { get; } = new HashSet<Date>();
        public HashSet<Date> Swieta { get; } = new HashSet<Date>();

        public TypDnia TypDnia(Date date)
        {
            if (Swieta.Contains(date) || date.DayOfWeek == DayOfWeek.Sunday) return Kalend.TypDnia.Swieto;
            if (DniWolne.Contains(date) || date.DayOfWeek == DayOfWeek.Saturday) return Kalend.TypDnia.Wolny;
            return Kalend.TypDnia.Pracy;
        }
    }

    public class DefinicjaStrefy : Row
    {
        public string Kod { get; set; } = "";
        public string Nazwa { get; set; } = "";
    }

    /// <summary>A recorded work day of an employee; its zones are the work and leave parts of the day.</summary>
    public class DzienPracy : Row
    {
        public Pracownik Pracownik { get; set; }
        public Date Data { get; set; }
        public IEnumerable<StrefaPracy> Strefy => KalendModule.GetInstance(this).StrefyPracy.Cast<StrefaPracy>().Where(s => s.Dzien == this).ToList();
    }

    public class StrefaPracy : Row
    {
        public StrefaPracy() { Features = new FeatureCollection(this, "StrefyPracy"); }
        public DzienPracy Dzien { get; set; }
        public DefinicjaStrefy Definicja { get; set; }
        public Time Czas { get; set; }
        public FeatureCollection Features { get; }
    }

    public class OkresNieobecności : Row
    {
        public Pracownik Pracownik { get; set; }
        public FromTo Okres { get; set; }
        public bool CalyDzien { get; set; } = true;
        public bool Całodzienna() => CalyDzien;
    }

    public class DefinicjaDnia
    {
        public DefinicjaDnia(TypDnia typ) { Typ = typ; }
        public TypDnia Typ { get; }
    }

    public class DzienKalendarza
    {
        public DzienKalendarza(Date data, TypDnia typ) { Data = data; Definicja = new DefinicjaDnia(typ); }
        public Date Data { get; }
        public DefinicjaDnia Definicja { get; }
    }

    public class WynikPracy
    {
        public WynikPracy(Time czas) { Czas = czas; }
        public Time Czas { get; }
    }

    /// <summary>Reads an employee's calendar: day types, absences and the planned working time.</summary>
    public class KalkulatorPracy
    {
        readonly Pracownik pracownik;
        public KalkulatorPracy(Pracownik pracownik) { this.pracownik = pracownik; }
        public YearMonth Okres { get; private set; }

        public void LoadOkres(YearMonth okres) => Okres = okres;

        public DzienKalendarza this[Date date] =>
            new DzienKalendarza(date, pracownik.Kalendarz?.TypDnia(date) ?? new Kalendarz().TypDnia(date));

        /// <summary>The planned time of the month: the daily norm times the job fraction on each working day of employment.</summary>
        public WynikPracy Praca(YearMonth okres)
        {
            Time czas = Time.Zero;
            foreach (Date date in okres.ToFromTo())
            {
                var historia = pracownik[date];
                if (this[date].Definicja.Typ == TypDnia.Pracy && historia != null && historia.Etat.Okres.Contains(date))
                    czas += historia.Etat.NormaDobowa * (double)historia.Etat.Wymiar;
            }
            return new WynikPracy(czas);
        }

        /// <summary>The absences overlapping the period; without <paramref name="czesciowe"/>, whole-day ones only.</summary>
        public IEnumerable<OkresNieobecności> Nieobecnosci(FromTo okres, bool czesciowe) =>
            KalendModule.GetInstance(pracownik).Nieobecnosci.Cast<OkresNieobecności>()
                .Where(n => n.Pracownik == pracownik && n.Okres.Intersects(okres) && (czesciowe || n.Całodzienna())).ToList();
    }
}
