// Stand-in of the base time-tracking module's request interfaces, written for this project:
// only the members the add-on uses, each in the namespace its callers import.
using System.Collections.Generic;
using Soneta.Business;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;

namespace dorbenor.timetracking.Core
{
    public interface IWniosekBase : IDokument, IRow
    {
        new DefWniosku Definicja { get; }
        NumerDokumentu Numer { get; }
        Date Data { get; }
        WFWorkflow WFWorkflow { get; }
    }

    public interface IWniosekStruktura : Interface.IWniosekKierownik, ISessionable { }
    public interface IWniosekAkceptacjaWalidacja { void WalidacjaZaakceptuj(); }
    public interface IWniosekDoAkceptacjiWalidacja { void WalidacjaDoAkceptacji(); }
}

namespace dorbenor.timetracking.Model
{
    public interface IKomentarz
    {
        MemoText Komentarz { get; set; }
        MemoText HistoriaKomentarzy { get; set; }
    }

    public interface IWniosekAnulowanieBase { WFWorkflow AnulowanieWFWorkflow { get; } }
}

namespace dorbenor.timetracking.Interface
{
    public interface IDokumentRozszerzony : IDokument { }
    public interface IWniosekStatus<T> { T StatusWniosku { get; } }
    public interface IWniosekPracownik { Pracownik Pracownik { get; } }
    public interface IWniosekKierownik { Pracownik Kierownik { get; } }
    public interface IWniosekDodatkowyKierownik { Pracownik KierownikPodwojnaAkceptacja { get; } }
    public interface IWniosekHr { Pracownik Wnioskujacy { get; } }
    public interface IWniosekDoAkceptacji { void AkcjaDoAkceptacji(); }
    public interface IWniosekDoAkceptacjiPonownie { void AkcjaDoAkceptacjiPonownie(); }
    public interface IWniosekAkceptacja { void AkcjaZaakceptuj(); }
    public interface IWniosekOdzucenie { void AkcjaOdrzuc(); }
    public interface IWniosekOdzucenieWalidacja { void WalidacjaOdrzuc(); }
    public interface IWniosekDoPoprawy { void AkcjaDoPoprawy(); }
    public interface IWniosekDoPoprawyWalidacja { void WalidacjaDoPoprawy(); }
    public interface IWniosekAnulowanieAkceptacja { void AkcjaAnulujAkceptacja(); }
    public interface IWniosekAnulowanieAkceptacjaWalidacja { void WalidacjaAnulowanieAkceptacja(); }
    public interface IWniosekWalidacjaPage { void WalidacjaZaakceptujPage(); }
    public interface IWniosekUsuniecie { void AkcjaUsuńOdrzuć(); }
    public interface IWniosekAnulowanieDoAkceptacji { void AkcjaAnulowanieDoAkceptacji(); }
    public interface IWniosekAnulowanieDoAkceptacjiWalidacja { void WalidacjaAnulowanieDoAkceptacji(); }
    public interface IWniosekAnulowanieOdrzuc { void AkcjaAnulujOdrzuć(); }
    public interface IWniosekAnulowanieOdrzucWalidacja { void WalidacjaAnulowanieOdrzuc(); }
    public interface IWniosekDodatkowaAkceptacjaWalidacja { void WalidacjaDodatkowoZaakceptuj(); }
    public interface IWniosekAnulowanieDodatkowaAkceptacjaWalidacja { void WalidacjaAnulowanieDodatkowoZaakceptuj(); }
    public interface IWniosekKierownikList { IEnumerable<ITaskUser> GetTaskKierownik(); }

    public interface IWniosekDodatkowaAkceptacja
    {
        bool BylaDodatkowaAkceptacja { get; }
        bool PodwojnaAkceptacja();
        void AkcjaDodatkowoZaakceptuj();
    }

    public interface IWniosekAnulowanieDodatkowaAkceptacja
    {
        bool BylaDodatkowaAkceptacjaAnulowanie { get; }
        bool AnulowaniePodwojnaAkceptacja();
        void AkcjaAnulowanieDodatkowoZaakceptuj();
    }

    public interface IWniosekHrDoAkceptacji
    {
        void AkcjaDoAkceptacjiPoziomy();
        void WalidacjaDoAkceptacjiPoziomy();
        void AkcjaDoAkceptacjiAutoPoziomy();
        void AkcjaDoAkceptacjiKadry();
        void WalidacjaDoAkceptacjiKadry();
        bool PrzejscieAutoPoziomy();
        bool PrzejscieAutoKadry();
    }

    public interface IWniosekObiegowkaAkcje
    {
        void AkcjaDoPoprawy();
        void WalidacjaDoPoprawy();
        void AkcjaDoAkceptacjiHr();
        void AkcjaPrzekazDalejKierownik();
        void WalidacjaPrzekazDalejKierownik();
        void AkcjaPrzekazDalejDzialIT();
        void WalidacjaPrzekazDalejDzialIT();
        void AkcjaPrzekazDalejDzialKsiegowosci();
        void WalidacjaPrzekazDalejDzialKsiegowosci();
        void AkcjaPrzekazDalejDzialMagazynu();
        void WalidacjaPrzekazDalejDzialMagazynu();
        bool ZaakceptowanoKierownik { get; }
        bool ZaakceptowanoDzialIT { get; }
        bool ZaakceptowanoDzialKsiegowosci { get; }
        bool ZaakceptowanoDzialMagazynu { get; }
        bool ZakonczonoZatwierdzanie { get; }
        bool DoPoprawy { get; }
        IEnumerable<ITaskUser> GetTaskKierownik();
        IEnumerable<ITaskUser> GetTaskDzialIT();
        IEnumerable<ITaskUser> GetTaskDzialKsiegowosci();
        IEnumerable<ITaskUser> GetTaskDzialMagazynu();
    }
}
