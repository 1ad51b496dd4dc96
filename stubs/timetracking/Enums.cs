// Stand-in of the base time-tracking module's enums (dorbenor.timetracking.Enums, .Core), written for this project.
// Names that the add-on sets under one name and reads under another share one value.
namespace dorbenor.timetracking.Enums
{
    /// <summary>
    /// Enums of request states, automatic-task settings, workflow steps, recipients and request
    /// actions; in StatusWniosku the editing names are all 0 and the submitted ones all 1, and
    /// after Zaakceptowany = 22 members count on by one, so Odrzucony is 23 and DoPoprawy 24.
    /// </summary>
    public enum StatusWniosku
    {
        Edycja = 0, Opracowanie = 0, NoweNieAkceptowane = 0, Oczekujacy = 0,
        Zlozony = 1, DoAkceptacji = 1, DoZatwierdzenia = 1,
        WTrakcieWeryfikacji = 12, DoWycofania = 13, WTrakcieAnulowania = 14,
        Wprowadzony = 20, Zaakceptowany = 22, Odrzucony, DoPoprawy, PonowneDoAkceptacji, Utworzony,
        Anulowany, Anulowanie, AnulowanieZAkceptowanego, AnulowanieZatwierdzonego, AnulowanieNieZatwierdzonego,
        AnulowanieNowego, AnulowanieWystapilo, AnulowanieOdbylo, AnulowanieOdbyloCzesciowo, AnulowanieNieWystapilo,
        AnulowanieAkceptowane, AnulowanieAkceptowaneAkceptowane, AnulowanieAkceptowaneNieAkceptowane,
        AnulowanieNieAkceptowaneAkceptowane, AnulowanieAkceptowanePrzezKierownika, AnulowanieNieAkceptowanePrzezKierownika,
        AnulowanieNieZatwierdzony, NieAkceptowany, NieZatwierdzony, NowyAkceptowany, PrzedłużonyRejestracjaPracyTwórczej,
        Zatwierdzony, ZatwierdzonyKorygowany, ZatwierdzonyNagroda, Zatwierdzone, Zawieszony, ProcesAnulowaniaZatwierdzony,
        ProcesAnulowaniaZawieszony, Korekta, KorektaAkceptacja, Nowy, Ewidencjonowana, Robocza, Wersja, WFBrakWniosku,
        Zakonczony, ZamknietyAutomatycznie, Zamkniete, Odrzucone
    }

    public enum StatusWnioskuSimple { Utworzone, Anulowane }

    public enum WniosekPowiadomieMail { Brak, Pracownik, Kierownik }

    public enum AutoTaskType
    {
        AutoRejestracjaPracyTworczej,
        AutoRejestracjaPracyTworczej_NotyfikacjaPierwszaPracownik,
        AutoRejestracjaPracyTworczej_ZamykaniePierwszaEtap,
        AutoRejestracjaPracyTworczej_NotyfikacjaDrugaPracownik,
        AutoRejestracjaPracyTworczej_ZamykaDrugaEtap
    }

    public enum AutoTaskOperator { Informacja, Admin, Pracownik, WlascicielProjektu, Audyt }

    public enum AutoTaskKtoki { CodziennieOPodanejGodzinie, WPierwszymDniuMiesiacaOPodanejGodzinie }

    public enum TypAkceptacji { Aprobowane, Automatyczne }

    public enum StatusZadania { Nowe, WTrakcie, Zakonczone, ZakonczoneZBledami }
}

namespace dorbenor.timetracking.Core
{
    public enum OperatorWorkflow
    {
        /// <summary>
        /// The aliases take no value of their own: Kierownik is 1, KierownikDodatkowaAkceptacja and
        /// DodatkowyKierownik are 2, HR and Hr are 3, and Wnioskujacy is 4, so one switch cannot
        /// list both names of a pair.
        /// </summary>
        Pracownik, Kierownik, KierownikDodatkowaAkceptacja, DodatkowyKierownik = KierownikDodatkowaAkceptacja,
        HR, Hr = HR, Wnioskujacy, DalszyKierownik, DalszyHR, DalszyWnioskujacy, DokumentNieDostarczony,
        Starasyty, Weryfikator1, Weryfikator2
    }

    public enum KrokiWorkflow
    {
        GenerujDokument, Akceptacja, AnulowanieStarasyty, WAkceptacji, WAnulowaniu, WAkceptacjiUmowa,
        WAkceptacjiZatwierdzone, WAkceptacjiZatwierdzoneUmowa, WAkceptacjiAnulowacji, WAnulowaniuZatwierdzone,
        WAkceptacjiAnulowacjiZatwierdzone, WAnulowaniuNieZatwierdzone, WAkceptacjiAnulowacjiNieZatwierdzone,
        WTrybieAnulowania, WTrybieAnulowaniaZatwierdzone, WTrybieAnulowaniaNieZatwierdzone, Korekta, AkceptacjaKorekta,
        WAnulowaniu_KOREKTA, WAkceptacji_KOREKTA
    }

    public enum AkcjeWniosku
    {
        DoAkceptacji, DoAkceptacjiWalidacja, Zaakceptuj, AkceptacjaWalidacja, WalidacjaPage, DodatkowaAkceptacja,
        DodatkowaAkceptacjaWalidacja, Odzucenie, OdzucenieWalidacja, AkcjaUsuń, DoPoprawy, DoPoprawyWalidacja,
        AnulowanieDoAkceptacji, AnulowanieDoAkceptacjiWalidacja, AnulowanieAkceptacja, AnulowanieAkceptacjaWalidacja,
        AnulowanieDodatkowaAkceptacja, AnulowanieDodatkowaAkceptacjaWalidacja, AnulowanieOdzucenie,
        AnulowanieOdzucenieWalidacja, DoAkceptacjiPoziomy, DoAkceptacjiPoziomyWalidacja, DoAkceptacjiAutoPoziomy,
        DoAkceptacjiKadry, DoAkceptacjiKadryWalidacja, DoAkceptacjiHr, PrzekazDalejKierownik,
        PrzekazDalejKierownikWalidacja, PrzekazDalejDzialIT, PrzekazDalejDzialITWalidacja,
        PrzekazDalejDzialKsiegowosci, PrzekazDalejDzialKsiegowosciWalidacja, PrzekazDalejDzialMagazynu,
        PrzekazDalejDzialMagazynuWalidacja
    }

    public enum SprawdzAkcje
    {
        PodwojnaAkceptacja, AkceptacjaAnulowana, PrzejscieAutoPoziomy, PrzejscieAutoKadry, ZaakceptowanoKierownik,
        ZaakceptowanoDzialIT, ZaakceptowanoDzialKsiegowosci, ZaakceptowanoDzialMagazynu, ZaznaczoneZakonczenie,
        DoPoprawyWnioskujacySetter
    }

    public enum UzytkownicyWniosku { Kierownicy, DzialIT, DzialKsiegowosci, DzialMagazynu }
}
