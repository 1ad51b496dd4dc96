using System;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Core;
using Soneta.Kadry;
using Soneta.Types;
using Soneta.Workflow;

namespace dorbenor.timetracking.copyright.Model
{
    /// <summary>
    /// Typed view of a row in the module's configuration table, so the lookup below can return this
    /// type.
    /// </summary>
    public class TimeTrackingCrConfig : TimeTrackingCopyRightModule.TimeTrackingCrConfigRow
    {
        /// <summary>
        /// Casts every row of the session's TimeTracCrConf table to this type and returns the first
        /// one, or null when the table is empty. With several rows, whichever the table yields
        /// first wins.
        /// </summary>
        public static TimeTrackingCrConfig GetTimeTrackingConfig(Session session)
        {
            return TimeTrackingCopyRightModule.GetInstance(session).TimeTracCrConf.Cast<TimeTrackingCrConfig>()
                .FirstOrDefault();
        }
    }

    /// <summary>
    /// Both statics are declared with new and so hide the base versions. Static calls bind by
    /// compile-time type, so only calls made through this class reach them.
    /// </summary>
    public class PowiadomienieWniosek : dorbenor.timetracking.Core.PowiadomienieWniosek
    {
        public PowiadomienieWniosek(RowCreator creator) : base(creator)
        {
        }

        /// <summary>
        /// Only forwards to the base constructor and adds no state of its own.
        /// </summary>
        public PowiadomienieWniosek(DefWniosku definicja) : base(definicja)
        {
        }

        /// <summary>Gdy wszystkie warunki są spełnione funkcja zwraca wartość false</summary>
        // ReSharper disable once IdentifierTypo
        public new static bool CanCreate(WFWorkflow workflow, Task task, KrokiWorkflow krok,
            OperatorWorkflow odbiorca)
        {
            // A null task throws before anything else, even for steps whose rule never reads the
            // task.
            if (task == null)
                throw new ArgumentNullException(nameof(task));
            // A workflow with no request form attached gives true, so no notification is created.
            var formularz = workflow.WgWFWorkflow();
            if (formularz is null)
                return true;
            // The recipient check runs before any step rule, so a true result from it ends the
            // method without looking at the form's status.
            if (CheckOdbiorca(krok, odbiorca, formularz))
                return true;
            // In most cases a status that differs from the step's status returns true and a match
            // returns false. A case that breaks falls through to the final true.
            switch (krok)
            {
                // Document generation gives true for every form and recipient.
                case KrokiWorkflow.GenerujDokument:
                    return true;
                case KrokiWorkflow.Akceptacja:
                {
                    // For the requester, false only while the request is Wprowadzony. For example,
                    // a request that is already Oczekujacy returns true.
                    if (formularz is IWniosekStatus<StatusWniosku> status && odbiorca == OperatorWorkflow.Wnioskujacy)
                    {
                        if (status.StatusWniosku != StatusWniosku.Wprowadzony)
                            return true;
                        return false;
                    }

                    // This branch needs the manager role and a form that has a manager. A form
                    // without the manager interface skips it and ends in true.
                    if (formularz is IWniosekStatus<StatusWniosku> status2 && odbiorca == OperatorWorkflow.Kierownik &&
                        formularz is IWniosekKierownik)
                    {
                        if (status2.StatusWniosku != StatusWniosku.Wprowadzony)
                            return true;
                        // A task with no user returns true before the request definition is read.
                        if (task.TaskUser == null)
                            return true;
                        // When the definition turns on extended mail notifications, any task user
                        // gives false and the ID comparison below is skipped.
                        if (((TimeTrackingCoreModule.DefWnioskuRow) ((IWniosekBase) formularz).Definicja).RozszezonePowiadomiaMail !=
                            WniosekPowiadomieMail.Brak)
                        {
                            return false;
                        }

                        // The task user is cast to Pracownik and matched to the request's manager
                        // by ID. For example, user 12 and manager 12 give false, while manager 15
                        // gives true.
                        if (((Pracownik) task.TaskUser).ID == ((IWniosekKierownik) status2).Kierownik.ID)
                            return false;

                        return true;
                    }

                    if (formularz is IWniosekStatus<StatusWniosku> status3 &&
                        odbiorca == OperatorWorkflow.DodatkowyKierownik)
                    {
                        // For the additional manager, as for the requester and the manager, this
                        // step gives false only on a request in the Wprowadzony state.
                        if (status3.StatusWniosku != StatusWniosku.Wprowadzony)
                            return true;
                        return false;
                    }
                    // HR gets false on any form with the HR interface, whatever its status. Every
                    // other role or form type breaks out to the final true.
                    if (formularz is IWniosekHr && odbiorca == OperatorWorkflow.Hr)
                        return false;
                    break;
                }
                // False only while the status is Oczekujacy. A form without the full status type
                // breaks out to true.
                case KrokiWorkflow.AnulowanieStarasyty:
                    if (formularz is IWniosekStatus<StatusWniosku> status5)
                    {
                        if (status5.StatusWniosku != StatusWniosku.Oczekujacy)
                            return true;
                        return false;
                    }

                    break;
                // If the form also tracks additional approval, false needs Oczekujacy and no
                // additional approval yet. For example, Oczekujacy with BylaDodatkowaAkceptacja
                // set gives true.
                case KrokiWorkflow.WAkceptacji:
                    if (formularz is IWniosekStatus<StatusWniosku> status6)
                    {
                        if (status6 is IWniosekDodatkowaAkceptacja status7)
                        {
                            if (status6.StatusWniosku != StatusWniosku.Oczekujacy)
                                return true;
                            if (!status7.BylaDodatkowaAkceptacja)
                                return false;
                            return true;
                        }

                        if (status6.StatusWniosku != StatusWniosku.Oczekujacy)
                            return true;
                        return false;
                    }

                    // Reached only by forms without the full status type. The simple status must
                    // be Utworzone, and a form with neither status type breaks out to true.
                    if (!(formularz is IWniosekStatus<StatusWnioskuSimple> statusSimple))
                        break;
                    if (statusSimple.StatusWniosku != StatusWnioskuSimple.Utworzone)
                        return true;
                    return false;
                // Same shape as WAkceptacji, keyed on Anulowanie and the cancellation-approval
                // flag. Forms with only the simple status need Anulowane.
                case KrokiWorkflow.WAnulowaniu:
                    if (formularz is IWniosekStatus<StatusWniosku> status8)
                    {
                        if (status8 is IWniosekAnulowanieDodatkowaAkceptacja status9)
                        {
                            if (status8.StatusWniosku != StatusWniosku.Anulowanie)
                                return true;
                            if (!status9.BylaDodatkowaAkceptacjaAnulowanie)
                                return false;
                            return true;
                        }

                        if (status8.StatusWniosku != StatusWniosku.Anulowanie)
                            return true;
                        return false;
                    }

                    if (!(formularz is IWniosekStatus<StatusWnioskuSimple> statusSimple2))
                        break;
                    if (statusSimple2.StatusWniosku != StatusWnioskuSimple.Anulowane)
                        return true;
                    return false;
                // The flag test is the reverse of WAkceptacji. With additional approval tracked,
                // false needs Oczekujacy and an additional approval already done.
                case KrokiWorkflow.WAkceptacjiUmowa:
                    if (formularz is IWniosekStatus<StatusWniosku> status10)
                    {
                        if (status10 is IWniosekDodatkowaAkceptacja status11)
                        {
                            if (status10.StatusWniosku != StatusWniosku.Oczekujacy)
                                return true;
                            if (status11.BylaDodatkowaAkceptacja)
                                return false;
                            return true;
                        }
                        else
                        {
                            if (status10.StatusWniosku != StatusWniosku.Oczekujacy)
                                return true;
                            return false;
                        }
                    }

                    break;
                // With additional approval tracked, false needs Zatwierdzony and no additional
                // approval yet. Without it, Zatwierdzony alone is enough.
                case KrokiWorkflow.WAkceptacjiZatwierdzone:
                    if (formularz is IWniosekStatus<StatusWniosku> status12)
                    {
                        if (status12 is IWniosekDodatkowaAkceptacja status13)
                        {
                            if (status12.StatusWniosku != StatusWniosku.Zatwierdzony)
                                return true;
                            if (!status13.BylaDodatkowaAkceptacja)
                                return false;
                            return true;
                        }
                        else
                        {
                            if (status12.StatusWniosku != StatusWniosku.Zatwierdzony)
                                return true;
                            return false;
                        }
                    }

                    break;
                // The reverse of the previous case: false needs Zatwierdzony and an additional
                // approval already done.
                case KrokiWorkflow.WAkceptacjiZatwierdzoneUmowa:
                    if (formularz is IWniosekStatus<StatusWniosku> status27)
                    {
                        if (status27 is IWniosekDodatkowaAkceptacja status28)
                        {
                            if (status27.StatusWniosku != StatusWniosku.Zatwierdzony)
                                return true;
                            if (status28.BylaDodatkowaAkceptacja)
                                return false;
                            return true;
                        }

                        if (status27.StatusWniosku != StatusWniosku.Zatwierdzony)
                            return true;
                        return false;
                    }

                    break;
                // This step and several below return the comparison directly. The result is true
                // unless the status is exactly the one named.
                case KrokiWorkflow.WAkceptacjiAnulowacji:
                    if (formularz is IWniosekStatus<StatusWniosku> status14)
                        return status14.StatusWniosku != StatusWniosku.Wprowadzony;
                    break;
                // False only when the status is AnulowanieZatwierdzonego.
                case KrokiWorkflow.WAnulowaniuZatwierdzone:
                    if (formularz is IWniosekStatus<StatusWniosku> status15)
                        return status15.StatusWniosku != StatusWniosku.AnulowanieZatwierdzonego;
                    break;
                // The reverse of WAnulowaniu: false needs Anulowanie and a cancellation approval
                // already recorded.
                case KrokiWorkflow.WAkceptacjiAnulowacjiZatwierdzone:
                    if (formularz is IWniosekStatus<StatusWniosku> status16)
                    {
                        if (status16 is IWniosekAnulowanieDodatkowaAkceptacja status17)
                        {
                            if (status16.StatusWniosku != StatusWniosku.Anulowanie)
                                return true;
                            if (status17.BylaDodatkowaAkceptacjaAnulowanie)
                            {
                                return false;
                            }

                            return true;
                        }

                        if (status16.StatusWniosku != StatusWniosku.Anulowanie)
                            return true;
                        return false;
                    }

                    break;
                // False needs AnulowanieNieZatwierdzonego and, when cancellation approval is
                // tracked, no such approval yet.
                case KrokiWorkflow.WAnulowaniuNieZatwierdzone:
                    if (formularz is IWniosekStatus<StatusWniosku> status29)
                    {
                        if (status29 is IWniosekAnulowanieDodatkowaAkceptacja status30)
                        {
                            if (status29.StatusWniosku != StatusWniosku.AnulowanieNieZatwierdzonego)
                                return true;
                            if (!status30.BylaDodatkowaAkceptacjaAnulowanie)
                                return false;
                            return true;
                        }

                        if (status29.StatusWniosku != StatusWniosku.AnulowanieNieZatwierdzonego)
                            return true;
                        return false;
                    }

                    break;
                // The reverse of the previous case: when cancellation approval is tracked, false
                // needs that approval to have been recorded.
                case KrokiWorkflow.WAkceptacjiAnulowacjiNieZatwierdzone:
                    if (formularz is IWniosekStatus<StatusWniosku> status18)
                    {
                        if (status18 is IWniosekAnulowanieDodatkowaAkceptacja status19)
                        {
                            if (status18.StatusWniosku != StatusWniosku.AnulowanieNieZatwierdzonego)
                                return true;
                            if (status19.BylaDodatkowaAkceptacjaAnulowanie)
                            {
                                return false;
                            }

                            return true;
                        }

                        if (status18.StatusWniosku != StatusWniosku.AnulowanieNieZatwierdzonego)
                            return true;
                        return false;
                    }

                    break;
                // False only while the status is Zawieszony.
                case KrokiWorkflow.WTrybieAnulowania:
                    if (formularz is IWniosekStatus<StatusWniosku> status20)
                        return status20.StatusWniosku != StatusWniosku.Zawieszony;
                    break;
                // A form without the full status type returns true here directly instead of
                // breaking. The outcome is the same true.
                case KrokiWorkflow.WTrybieAnulowaniaZatwierdzone:
                    if (formularz is IWniosekStatus<StatusWniosku> status21)
                    {
                        if (status21.StatusWniosku != StatusWniosku.ProcesAnulowaniaZatwierdzony)
                            return true;
                        return false;
                    }

                    return true;
                case KrokiWorkflow.WTrybieAnulowaniaNieZatwierdzone:
                    if (formularz is IWniosekStatus<StatusWniosku> status22)
                    {
                        if (status22.StatusWniosku != StatusWniosku.ProcesAnulowaniaZawieszony)
                            return true;
                        return false;
                    }

                    return true;

                // The correction steps below each give false for exactly one status, such as
                // ZatwierdzonyKorygowany here.
                case KrokiWorkflow.Korekta:
                    if (formularz is IWniosekStatus<StatusWniosku> status23)
                        return status23.StatusWniosku != StatusWniosku.ZatwierdzonyKorygowany;
                    break;

                case KrokiWorkflow.AkceptacjaKorekta:
                    if (formularz is IWniosekStatus<StatusWniosku> status24)
                        return status24.StatusWniosku != StatusWniosku.KorektaAkceptacja;
                    break;

                case KrokiWorkflow.WAnulowaniu_KOREKTA:
                    if (formularz is IWniosekStatus<StatusWniosku> status25)
                        return status25.StatusWniosku != StatusWniosku.ZatwierdzonyNagroda;
                    break;
                case KrokiWorkflow.WAkceptacji_KOREKTA:
                    if (formularz is IWniosekStatus<StatusWniosku> status26)
                        return status26.StatusWniosku != StatusWniosku.Korekta;
                    break;
            }

            // Steps that are not listed, and every case that breaks, end here with no
            // notification.
            return true;
        }

        /// <summary>Używane do generacji szablonu maila</summary>
        /// <param name="odbiorca">odbiorca</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static new void CreateContent(WFWorkflow workflow, KrokiWorkflow krok, OperatorWorkflow odbiorca,
            ref SysNotificationContentHandleEventArgs args, Task task = null)
        {
            // A workflow without a form leaves args untouched.
            var formularz = workflow.WgWFWorkflow();
            if (formularz == null)
                return;
            // Looks up the notification configured for this form, step and recipient. Null means
            // none is set up, so args is left as it was.
            var powiadomienieWniosek = GetPowiadomienie(formularz, krok, odbiorca);
            if (powiadomienieWniosek == null)
                return;
            // An empty subject template falls back to the step and the operator joined by a dash.
            // Otherwise the subject template is formatted against the form.
            if (string.IsNullOrEmpty(powiadomienieWniosek.Temat))
                args.Subject = $"{powiadomienieWniosek.Krok} - {powiadomienieWniosek.Operator}";
            else
                args.Subject = powiadomienieWniosek.Temat.Format(formularz);
            // The body is always built from the template, which is cast to string and formatted
            // against the form.
            args.Body = ((string) powiadomienieWniosek.Tresc).Format(formularz);

            // Each recipient role takes its address from a different source. A form lacking the
            // interface that role needs throws NotSupportedException.
            switch (odbiorca)
            {
                case OperatorWorkflow.Wnioskujacy:
                    //wysyłanie maila do wnioskodawcy
                    switch (formularz)
                    {
                        case IWniosekPracownik wniosek:
                            var pracownik = wniosek.Pracownik;
                            // To is set only when an employee exists and EnovaMail.TestMail
                            // accepts the address. Otherwise To keeps whatever value args already
                            // had.
                            if (pracownik != null && EnovaMail.TestMail(pracownik.EMAIL))
                            {
                                args.To = pracownik.EMAIL;
                                return;
                            }
                            
                            break;
                        default:
                            throw new NotSupportedException(
                                $"Obiekt {formularz.GetType()} nie implementuje interfejsu {nameof(IWniosekPracownik)}");
                    }

                    break;
                case OperatorWorkflow.Kierownik:
                    switch (formularz)
                    {
                        case IWniosekKierownik wniosek:
                            // Same rule as for the requester, using the request's manager.
                            var pracownik = wniosek.Kierownik;
                            if (pracownik != null && EnovaMail.TestMail(pracownik.EMAIL))
                            {
                                args.To = pracownik.EMAIL;
                                return;
                            }
                            
                            break;
                        default:
                            throw new NotSupportedException(
                                $"Obiekt {formularz.GetType()} nie implementuje interfejsu {nameof(IWniosekKierownik)}");
                    }

                    break;
                case OperatorWorkflow.DodatkowyKierownik:
                    switch (formularz)
                    {
                        case IWniosekDodatkowyKierownik wniosek:
                            // Same rule, using the employee stored for double approval.
                            var pracownik = wniosek.KierownikPodwojnaAkceptacja;
                            if (pracownik != null && EnovaMail.TestMail(pracownik.EMAIL))
                            {
                                args.To = pracownik.EMAIL;
                                return;
                            }
                            
                            break;
                        default:
                            throw new NotSupportedException(
                                $"Obiekt {formularz.GetType()} nie implementuje interfejsu {nameof(IWniosekDodatkowyKierownik)}");
                    }

                    break;
                case OperatorWorkflow.DokumentNieDostarczony:
                    switch (formularz)
                    {
                        case IWniosekHr wniosek:
                            // On HR forms this role writes the requester's address with no
                            // TestMail check and returns.
                            args.To = wniosek.Wnioskujacy.EMAIL;
                            return;
                        default:
                            throw new NotSupportedException(
                                $"Obiekt {formularz.GetType()} nie implementuje interfejsu {nameof(IWniosekHr)}");
                    }

                case OperatorWorkflow.Hr:
                    // HR uses the address stored on the notification setting, not one taken from
                    // the form.
                    args.To = powiadomienieWniosek.EmailHr;
                    break;
                case OperatorWorkflow.Starasyty:
                case OperatorWorkflow.Weryfikator1:
                case OperatorWorkflow.Weryfikator2:
                    // These three roles use the email of the task's user, cast to Pracownik. With
                    // no task or no user, To is not set.
                    var uzytkownik = (Pracownik) task?.TaskUser;
                    if (uzytkownik != null)
                        args.To = uzytkownik.EMAIL;
                    break;
                default:
                    // Any other recipient role throws, naming the parameter and its value.
                    throw new ArgumentOutOfRangeException(nameof(odbiorca), odbiorca, null);
            }
        }
    }
}
