/*
 * Seeds the creative-work module's automatic tasks into a database at version 17 or lower. Five
 * tasks are handled the same way, each by its symbol: GCR for generation, NCR1 and NCR2 for the
 * first and second notification, and ZCR1 and ZCR2 for the first and second closing. Each task is
 * created only when its symbol is not found, so existing tasks keep their settings and a repeated
 * run adds nothing. Every new task gets one notification row, all inside a single transaction that
 * is committed per row and saved once at the end.
 */
using dorbenor.timetracking.Core;
using Soneta.Business;
using Soneta.Business.App;

namespace dorbenor.timetracking.copyright.Tools
{
    public class Initializer
    {
        /// <summary>
        /// Implements the interface explicitly, so Initialize is reachable only through
        /// IDatabaseInitializer, which passes the database version.
        /// </summary>
        internal class Initializer17 : IDatabaseInitializer
        {
            void IDatabaseInitializer.Initialize(Login login, int version)
            {
                // Databases already past version 17 are skipped; for 17 or lower the symbol
                // lookups below decide what is still missing.
                if (version > 17)
                    return;
                // A session of its own is opened from the login and disposed after the save at the
                // end.
                using (Session session = login.CreateSession())
                {
                    // Logout(true) opens an editable transaction that every task and notification
                    // below goes through.
                    using (ITransaction ts = session.Logout(true))
                    {

                        TimeTrackingCoreModule ct = TimeTrackingCoreModule.GetInstance(session);
                        // Only a missing GCR is created; an existing one, edited or not, is left
                        // as it is.
                        if (ct.AutoTasks.WgSymbol["GCR"] is null)
                        {
                            AutoTask autoTask = new AutoTask();
                            ct.AutoTasks.AddRow(autoTask);

                            autoTask.Symbol = "GCR";
                            autoTask.Nazwa = "Automatyczny generowanie rejestracji pracy twórczej";
                            // The number is composed from the definition symbol, the year in four
                            // digits and the month in two, followed by the '*' part; PodczasZapisu
                            // set to true assigns it when the row is saved.
                            autoTask.Numeracja.Wzor = "Definicja.Symbol/Data.Year:4/Data.Month:2/*";
                            autoTask.Numeracja.PodczasZapisu = true;
                            // The task type is what separates the five tasks; apart from symbol,
                            // name and texts, all five get the same settings.
                            autoTask.TypZadania = Enums.AutoTaskType.AutoRejestracjaPracyTworczej;
                            autoTask.AdresEmailAdministrator = "administrator@company.example";
                            autoTask.TypAkceptacji = Enums.TypAkceptacji.Aprobowane;
                            autoTask.PodzialPaczki = 100;
                            // This commit covers the task alone; its notification is committed
                            // separately below, in the same transaction.
                            ts.Commit();

                            // The notification is constructed from the task it belongs to, so the
                            // task has to be added to its table first.
                            var powiadomienie = new AutoTaskPowiadomienie(autoTask);
                            ct.AutoTaskPowiadom.AddRow(powiadomienie);
                            // Operator and step are the same for all five notifications; only the
                            // subject and the body differ.
                            powiadomienie.Operator = Enums.AutoTaskOperator.Informacja;
                            powiadomienie.Krok = Enums.AutoTaskKtoki.WPierwszymDniuMiesiacaOPodanejGodzinie;
                            powiadomienie.Temat = "Automatyczny generowanie rejestracji pracy twórczej";
                            // The string is verbatim, not interpolated, so the {AutoTaskLog...}
                            // placeholders are stored as plain text. They name the log's date,
                            // time and status, plus counters such as IloscPoprawnych and
                            // IloscBledow, which the processes increment.
                            powiadomienie.Tresc =
                                @"<P>Informacja o zadaniu automatycznym - Automatyczny generowanie rejestracji pracy twórczej {AutoTaskLog.Data} {AutoTaskLog.Czas}</P><P>Status: {AutoTaskLog.StatusZadania} <BR>Ilość przeprocesowanych: {AutoTaskLog.IloscProcesowanych}<BR>Ilość poprawnych: {AutoTaskLog.IloscPoprawnych}<BR>Ilość błędów: {AutoTaskLog.IloscBledow} </P>";
                            // Second commit in the same transaction, this time carrying the
                            // notification row.
                            ts.Commit();
                        }

                        // Same sequence as for GCR; a missing NCR1 is created whether or not GCR
                        // already existed.
                        if (ct.AutoTasks.WgSymbol["NCR1"] is null)
                        {
                            AutoTask autoTask = new AutoTask();
                            ct.AutoTasks.AddRow(autoTask);

                            autoTask.Symbol = "NCR1";
                            autoTask.Nazwa = "Automatyczna pierwsza notyfikacja pracy twórczej";
                            autoTask.Numeracja.Wzor = "Definicja.Symbol/Data.Year:4/Data.Month:2/*";
                            autoTask.Numeracja.PodczasZapisu = true;
                            autoTask.TypZadania = Enums.AutoTaskType.AutoRejestracjaPracyTworczej_NotyfikacjaPierwszaPracownik;
                            autoTask.AdresEmailAdministrator = "administrator@company.example";
                            autoTask.TypAkceptacji = Enums.TypAkceptacji.Aprobowane;
                            autoTask.PodzialPaczki = 100;
                            ts.Commit();

                            var powiadomienie = new AutoTaskPowiadomienie(autoTask);
                            ct.AutoTaskPowiadom.AddRow(powiadomienie);
                            powiadomienie.Operator = Enums.AutoTaskOperator.Informacja;
                            powiadomienie.Krok = Enums.AutoTaskKtoki.WPierwszymDniuMiesiacaOPodanejGodzinie;
                            powiadomienie.Temat = "Automatyczna pierwsza notyfikacja procesów pracy twórczej";
                            powiadomienie.Tresc =
                                @"<P>Informacja o zadaniu automatycznym - Automatyczna pierwsza notyfikacja pracy twórczej {AutoTaskLog.Data} {AutoTaskLog.Czas}</P><P>Status: {AutoTaskLog.StatusZadania} <BR>Ilość przeprocesowanych: {AutoTaskLog.IloscProcesowanych}<BR>Ilość poprawnych: {AutoTaskLog.IloscPoprawnych}<BR>Ilość błędów: {AutoTaskLog.IloscBledow} </P>";
                            ts.Commit();
                        }

                        // Same sequence again for ZCR1, with its own task type and texts.
                        if (ct.AutoTasks.WgSymbol["ZCR1"] is null)
                        {
                            AutoTask autoTask = new AutoTask();
                            ct.AutoTasks.AddRow(autoTask);

                            autoTask.Symbol = "ZCR1";
                            autoTask.Nazwa = "Automatyczne pierwsze zamykanie procesów pracy twórczej";
                            autoTask.Numeracja.Wzor = "Definicja.Symbol/Data.Year:4/Data.Month:2/*";
                            autoTask.Numeracja.PodczasZapisu = true;
                            autoTask.TypZadania = Enums.AutoTaskType.AutoRejestracjaPracyTworczej_ZamykaniePierwszaEtap;
                            autoTask.AdresEmailAdministrator = "administrator@company.example";
                            autoTask.TypAkceptacji = Enums.TypAkceptacji.Aprobowane;
                            autoTask.PodzialPaczki = 100;
                            ts.Commit();

                            var powiadomienie = new AutoTaskPowiadomienie(autoTask);
                            ct.AutoTaskPowiadom.AddRow(powiadomienie);
                            powiadomienie.Operator = Enums.AutoTaskOperator.Informacja;
                            powiadomienie.Krok = Enums.AutoTaskKtoki.WPierwszymDniuMiesiacaOPodanejGodzinie;
                            powiadomienie.Temat = "Automatyczne pierwsze zamykanie procesów pracy twórczej";
                            powiadomienie.Tresc =
                                @"<P>Informacja o zadaniu automatycznym - Automatyczne pierwsze zamykanie procesów pracy twórczej {AutoTaskLog.Data} {AutoTaskLog.Czas}</P><P>Status: {AutoTaskLog.StatusZadania} <BR>Ilość przeprocesowanych: {AutoTaskLog.IloscProcesowanych}<BR>Ilość poprawnych: {AutoTaskLog.IloscPoprawnych}<BR>Ilość błędów: {AutoTaskLog.IloscBledow} </P>";
                            ts.Commit();
                        }

                        // Same sequence for NCR2, with the task type of the second notification.
                        if (ct.AutoTasks.WgSymbol["NCR2"] is null)
                        {
                            AutoTask autoTask = new AutoTask();
                            ct.AutoTasks.AddRow(autoTask);

                            autoTask.Symbol = "NCR2";
                            autoTask.Nazwa = "Automatyczne druga notyfikacja procesów pracy twórczej";
                            autoTask.Numeracja.Wzor = "Definicja.Symbol/Data.Year:4/Data.Month:2/*";
                            autoTask.Numeracja.PodczasZapisu = true;
                            autoTask.TypZadania = Enums.AutoTaskType.AutoRejestracjaPracyTworczej_NotyfikacjaDrugaPracownik;
                            autoTask.AdresEmailAdministrator = "administrator@company.example";
                            autoTask.TypAkceptacji = Enums.TypAkceptacji.Aprobowane;
                            autoTask.PodzialPaczki = 100;
                            ts.Commit();

                            var powiadomienie = new AutoTaskPowiadomienie(autoTask);
                            ct.AutoTaskPowiadom.AddRow(powiadomienie);
                            powiadomienie.Operator = Enums.AutoTaskOperator.Informacja;
                            powiadomienie.Krok = Enums.AutoTaskKtoki.WPierwszymDniuMiesiacaOPodanejGodzinie;
                            powiadomienie.Temat = "Automatyczne druga notyfikacja procesów pracy twórczej";
                            powiadomienie.Tresc =
                                @"<P>Informacja o zadaniu automatycznym - Automatyczne druga notyfikacja procesów pracy twórczej {AutoTaskLog.Data} {AutoTaskLog.Czas}</P><P>Status: {AutoTaskLog.StatusZadania} <BR>Ilość przeprocesowanych: {AutoTaskLog.IloscProcesowanych}<BR>Ilość poprawnych: {AutoTaskLog.IloscPoprawnych}<BR>Ilość błędów: {AutoTaskLog.IloscBledow} </P>";
                            ts.Commit();
                        }

                        // Last of the five, following the same sequence.
                        if (ct.AutoTasks.WgSymbol["ZCR2"] is null)
                        {
                            AutoTask autoTask = new AutoTask();
                            ct.AutoTasks.AddRow(autoTask);

                            autoTask.Symbol = "ZCR2";
                            autoTask.Nazwa = "Automatyczne drugie zamykanie procesów pracy twórczej";
                            autoTask.Numeracja.Wzor = "Definicja.Symbol/Data.Year:4/Data.Month:2/*";
                            autoTask.Numeracja.PodczasZapisu = true;
                            autoTask.TypZadania = Enums.AutoTaskType.AutoRejestracjaPracyTworczej_ZamykaDrugaEtap;
                            autoTask.AdresEmailAdministrator = "administrator@company.example";
                            autoTask.TypAkceptacji = Enums.TypAkceptacji.Aprobowane;
                            autoTask.PodzialPaczki = 100;
                            ts.Commit();

                            var powiadomienie = new AutoTaskPowiadomienie(autoTask);
                            ct.AutoTaskPowiadom.AddRow(powiadomienie);
                            powiadomienie.Operator = Enums.AutoTaskOperator.Informacja;
                            powiadomienie.Krok = Enums.AutoTaskKtoki.WPierwszymDniuMiesiacaOPodanejGodzinie;
                            powiadomienie.Temat = "Automatyczne drugie zamykanie procesów pracy twórczej";
                            powiadomienie.Tresc =
                                @"<P>Informacja o zadaniu automatycznym - Automatyczne drugie zamykanie procesów pracy twórczej {AutoTaskLog.Data} {AutoTaskLog.Czas}</P><P>Status: {AutoTaskLog.StatusZadania} <BR>Ilość przeprocesowanych: {AutoTaskLog.IloscProcesowanych}<BR>Ilość poprawnych: {AutoTaskLog.IloscPoprawnych}<BR>Ilość błędów: {AutoTaskLog.IloscBledow} </P>";
                            ts.Commit();
                        }
                    }
                    // Saved after the transaction block has closed, writing what the commits put
                    // into the session; when every symbol already existed, nothing new is written.
                    session.Save();
                }
            }
        }
    }
}
