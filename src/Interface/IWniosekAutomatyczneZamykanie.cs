using dorbenor.timetracking.Config;

namespace dorbenor.timetracking.copyright.Interface {
    /// <summary>
    /// Contract for requests that close automatically: terminating either accepts at once or asks
    /// the employee, depending on the auto-accept setting.
    /// </summary>
    public interface IWniosekAutomatyczneZamykanie {

        /// <summary>
        /// Metoda odpowiedzialna za wykonanie akcji terminowania automatycznego
        /// w momencie wykoniania akcji robie nastepku:
        /// jesli jest wlaczone automatyczne akceptowanie to wykonaj akceptacje
        /// jesli nie to wyslij komunikat z prosba o akceptacje pracownika
        /// </summary>
        void AkcjaTerminuj();

        /// <summary>
        /// Metoda odpowiedzialna za wykonanie akcji automatycznego akceptowania
        /// wykonuje akcje tylko wtedy gdy pracownik ma ja wlaczona.
        /// </summary>
        void AkcjaAutomatycznieZamknij();


    }
}
