// Stand-in of the host ERP's Soneta.Kadry namespace (HR), written for this project:
// employees with features, dated history records, and their calendar views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Workflow;

namespace Soneta.Kadry
{
    public class KadryModule : Module
    {
        static readonly ModuleInfo info = new ModuleInfo(s => new KadryModule(s));
        public static readonly TableInfo PracownicyInfo = new TableInfo("Pracownicy", typeof(PracownikTable), typeof(Pracownik));
        public static readonly TableInfo PracHistorieInfo = new TableInfo("PracHistorie", typeof(PracHistoriaTable), typeof(PracHistoria));
        KadryModule(Session session) : base(session) { }
        public static KadryModule GetInstance(ISessionable session) => (KadryModule)session.Session.Modules[info];

        public PracownikTable Pracownicy => (PracownikTable)Session.Tables[PracownicyInfo];
        public PracHistoriaTable PracHistorie => (PracHistoriaTable)Session.Tables[PracHistorieInfo];

        public class PracownikTable : Table
        {
            public DataKey<Pracownik> WgKodu => new DataKey<Pracownik>(this, p => new object[] { p.Kod, p.ID });
            public new Pracownik this[int id] => (Pracownik)base[id];
        }

        public class PracHistoriaTable : Table { }

        public abstract class PracHistoriaRow : GuidedRow
        {
            public Pracownik Pracownik { get; set; }
            public FromTo Aktualnosc { get; set; }
            public Etat Etat { get; set; } = new Etat();
            public Podatki Podatki { get; set; } = new Podatki();
            public string UpdateReason { get; set; } = "";
        }
    }

    public class Etat
    {
        public FromTo Okres { get; set; }
        public Time NormaDobowa { get; set; } = new Time(8, 0);
        public Fraction Wymiar { get; set; } = new Fraction(1, 1);
        public Etat Clone() => (Etat)MemberwiseClone();
    }

    public class Podatki
    {
        public Percent Koszty50Procent { get; set; }
        public Podatki Clone() => (Podatki)MemberwiseClone();
    }

    public class PracHistoria : KadryModule.PracHistoriaRow
    {
        public PracHistoria(Pracownik pracownik) { Pracownik = pracownik; }
        public override string ToString() => $"{Pracownik} {Aktualnosc}";
    }

    public class Pracownik : GuidedRow, ITaskUser
    {
        public Pracownik() { Features = new FeatureCollection(this, "Pracownicy"); }
        public string Kod { get; set; } = "";
        public string Imię { get; set; } = "";
        public string Nazwisko { get; set; } = "";
        public string EMAIL { get; set; } = "";
        public Kalendarz Kalendarz { get; set; }
        public FeatureCollection Features { get; }
        public string ImięNazwisko => $"{Imię} {Nazwisko}";
        public string NazwiskoImię => $"{Nazwisko} {Imię}";
        public HistoriaPracownika Historia => new HistoriaPracownika(this);

        /// <summary>The history record in force on the day (before the first record, the first one).</summary>
        public PracHistoria this[Date date]
        {
            get
            {
                var records = Historia.ToList();
                return records.LastOrDefault(h => h.Aktualnosc.From <= date) ?? records.FirstOrDefault();
            }
        }

        public CzasyPracownika Czasy => new CzasyPracownika(this);
        public DniPracyPracownika DniPracy => new DniPracyPracownika(this);
        public override string ToString() => NazwiskoImię;
    }

    /// <summary>An employee's history records in date order.</summary>
    public class HistoriaPracownika : IEnumerable<PracHistoria>
    {
        readonly Pracownik pracownik;
        public HistoriaPracownika(Pracownik pracownik) { this.pracownik = pracownik; }

        public IEnumerator<PracHistoria> GetEnumerator() =>
            KadryModule.GetInstance(pracownik).PracHistorie.Cast<PracHistoria>()
                .Where(h => h.Pracownik == pracownik).OrderBy(h => h.Aktualnosc.From).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Splits the record in force on the day: the old one ends the day before, the returned copy starts on it.</summary>
        public PracHistoria Update(Date date)
        {
            var old = pracownik[date] ?? throw new RowException(pracownik, "Pracownik nie ma historii.");
            var copy = new PracHistoria(pracownik)
            {
                Aktualnosc = new FromTo(date, old.Aktualnosc.To),
                Etat = old.Etat.Clone(),
                Podatki = old.Podatki.Clone()
            };
            old.Aktualnosc = new FromTo(old.Aktualnosc.From, date.AddDays(-1));
            return copy;
        }
    }

    public class CzasyPracownika
    {
        public CzasyPracownika(Pracownik pracownik) { KalkPracy = new KalkulatorPracy(pracownik); }
        public KalkulatorPracy KalkPracy { get; }
    }

    /// <summary>The employee's recorded work days, by date.</summary>
    public class DniPracyPracownika
    {
        readonly Pracownik pracownik;
        public DniPracyPracownika(Pracownik pracownik) { this.pracownik = pracownik; }
        public DzienPracy this[Date date] =>
            KalendModule.GetInstance(pracownik).DniPracy.Cast<DzienPracy>().FirstOrDefault(d => d.Pracownik == pracownik && d.Data == date);
    }
}
