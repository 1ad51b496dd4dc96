/*
 * Routes workflow engine callbacks to the request record linked to a WFWorkflow: step actions,
 * condition checks, recipient selection, notifications and creation. Every public method except
 * the notification helpers first finds that record through WgWFWorkflow. WgWFWorkflow looks the
 * record up in the module's table, first by its workflow and then by its cancellation workflow.
 * Switch expressions then pick a delegate only when the record implements the matching interface,
 * so the record's own interfaces decide which steps do anything. GenerujWniosekCr builds a new
 * record through a type-keyed factory when none is linked yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Kadry;
using Soneta.Workflow;


namespace dorbenor.timetracking.copyright.Model
{

	public static class WfWorkflowCrExtensions
	{
		/// <summary>
		/// Runs the record's handler for one workflow action, or throws when the workflow has no
		/// linked record.
		/// </summary>
		public static void WykonajAkcjeCr(this AkcjeWniosku akcja, WFWorkflow workflow)
		{
			var wniosek = workflow.WgWFWorkflow();

			if (wniosek is null)
				throw new Exception(Strings.Ver_BrakWybranegoWniosku);

			// Arms are tried top to bottom and the first match wins. For example, DoPoprawy uses
			// IWniosekDoPoprawy before IWniosekObiegowkaAkcje when a record implements both. A
			// record that lacks the interface for the requested action falls through to null.
			Action? instancja = akcja switch
			{
				AkcjeWniosku.DoAkceptacji when wniosek is IWniosekDoAkceptacji w => w.AkcjaDoAkceptacji,

				AkcjeWniosku.DoAkceptacjiWalidacja when wniosek is IWniosekDoAkceptacjiWalidacja w => w.WalidacjaDoAkceptacji,

				AkcjeWniosku.Zaakceptuj when wniosek is IWniosekAkceptacja w => w.AkcjaZaakceptuj,

				AkcjeWniosku.AkceptacjaWalidacja when wniosek is IWniosekAkceptacjaWalidacja w => w.WalidacjaZaakceptuj,

				AkcjeWniosku.WalidacjaPage when wniosek is IWniosekWalidacjaPage w => w.WalidacjaZaakceptujPage,

				AkcjeWniosku.DodatkowaAkceptacja when wniosek is IWniosekDodatkowaAkceptacja w => w.AkcjaDodatkowoZaakceptuj,

				AkcjeWniosku.DodatkowaAkceptacjaWalidacja when wniosek is IWniosekDodatkowaAkceptacjaWalidacja w =>
					w.WalidacjaDodatkowoZaakceptuj,

				AkcjeWniosku.Odzucenie when wniosek is IWniosekOdzucenie w => w.AkcjaOdrzuc,

				AkcjeWniosku.OdzucenieWalidacja when wniosek is IWniosekOdzucenieWalidacja w => w.WalidacjaOdrzuc,

				AkcjeWniosku.AkcjaUsuń when wniosek is IWniosekUsuniecie w => w.AkcjaUsuńOdrzuć,

				AkcjeWniosku.DoPoprawy when wniosek is IWniosekDoPoprawy w => w.AkcjaDoPoprawy,
				AkcjeWniosku.DoPoprawy when wniosek is IWniosekObiegowkaAkcje w => w.AkcjaDoPoprawy,

				AkcjeWniosku.DoPoprawyWalidacja when wniosek is IWniosekDoPoprawyWalidacja w => w.WalidacjaDoPoprawy,
				AkcjeWniosku.DoPoprawyWalidacja when wniosek is IWniosekObiegowkaAkcje w => w.WalidacjaDoPoprawy,

				AkcjeWniosku.AnulowanieDoAkceptacji when wniosek is IWniosekAnulowanieDoAkceptacji w =>
					w.AkcjaAnulowanieDoAkceptacji,

				AkcjeWniosku.AnulowanieDoAkceptacjiWalidacja when wniosek is IWniosekAnulowanieDoAkceptacjiWalidacja w =>
					w.WalidacjaAnulowanieDoAkceptacji,

				AkcjeWniosku.AnulowanieAkceptacja when wniosek is IWniosekAnulowanieAkceptacja w => w.AkcjaAnulujAkceptacja,
				AkcjeWniosku.AnulowanieAkceptacjaWalidacja when wniosek is IWniosekAnulowanieAkceptacjaWalidacja w =>
					w.WalidacjaAnulowanieAkceptacja,

				AkcjeWniosku.AnulowanieDodatkowaAkceptacja when wniosek is IWniosekAnulowanieDodatkowaAkceptacja w =>
					w.AkcjaAnulowanieDodatkowoZaakceptuj,
				AkcjeWniosku.AnulowanieDodatkowaAkceptacjaWalidacja when wniosek is
						IWniosekAnulowanieDodatkowaAkceptacjaWalidacja w =>
					w.WalidacjaAnulowanieDodatkowoZaakceptuj,

				AkcjeWniosku.AnulowanieOdzucenie when wniosek is IWniosekAnulowanieOdrzuc w => w.AkcjaAnulujOdrzuć,
				AkcjeWniosku.AnulowanieOdzucenieWalidacja when wniosek is IWniosekAnulowanieOdrzucWalidacja w =>
					w.WalidacjaAnulowanieOdrzuc,

				AkcjeWniosku.DoAkceptacjiPoziomy when wniosek is IWniosekHrDoAkceptacji w => w.AkcjaDoAkceptacjiPoziomy,
				AkcjeWniosku.DoAkceptacjiPoziomyWalidacja when wniosek is IWniosekHrDoAkceptacji w =>
					w.WalidacjaDoAkceptacjiPoziomy,
				AkcjeWniosku.DoAkceptacjiAutoPoziomy when wniosek is IWniosekHrDoAkceptacji w =>
					w.AkcjaDoAkceptacjiAutoPoziomy,

				AkcjeWniosku.DoAkceptacjiKadry when wniosek is IWniosekHrDoAkceptacji w => w.AkcjaDoAkceptacjiKadry,
				AkcjeWniosku.DoAkceptacjiKadryWalidacja when wniosek is IWniosekHrDoAkceptacji w =>
					w.WalidacjaDoAkceptacjiKadry,

				AkcjeWniosku.DoAkceptacjiHr when wniosek is IWniosekObiegowkaAkcje w => w.AkcjaDoAkceptacjiHr,

				AkcjeWniosku.PrzekazDalejKierownik when wniosek is IWniosekObiegowkaAkcje w =>
					w.AkcjaPrzekazDalejKierownik,
				AkcjeWniosku.PrzekazDalejKierownikWalidacja when wniosek is IWniosekObiegowkaAkcje w =>
					w.WalidacjaPrzekazDalejKierownik,


				AkcjeWniosku.PrzekazDalejDzialIT when wniosek is IWniosekObiegowkaAkcje w => w.AkcjaPrzekazDalejDzialIT,
				AkcjeWniosku.PrzekazDalejDzialITWalidacja when wniosek is IWniosekObiegowkaAkcje w =>
					w.WalidacjaPrzekazDalejDzialIT,

				AkcjeWniosku.PrzekazDalejDzialKsiegowosci when wniosek is IWniosekObiegowkaAkcje w =>
					w.AkcjaPrzekazDalejDzialKsiegowosci,
				AkcjeWniosku.PrzekazDalejDzialKsiegowosciWalidacja when wniosek is IWniosekObiegowkaAkcje w =>
					w.WalidacjaPrzekazDalejDzialKsiegowosci,


				AkcjeWniosku.PrzekazDalejDzialMagazynu when wniosek is IWniosekObiegowkaAkcje w =>
					w.AkcjaPrzekazDalejDzialMagazynu,
				AkcjeWniosku.PrzekazDalejDzialMagazynuWalidacja when wniosek is IWniosekObiegowkaAkcje w =>
					w.WalidacjaPrzekazDalejDzialMagazynu,

				_ => null
			};

			// When no arm matched, the action is skipped without any error, unlike the
			// missing-record case above.
			instancja?.Invoke();
		}



		/// <summary>
		/// Passes the task before the step because PowiadomienieWniosek.CanCreate takes its
		/// arguments in that order.
		/// </summary>
		public static bool CanCreateCr(this KrokiWorkflow krok, WFWorkflow workflow, Task task,
			OperatorWorkflow odbiorca)
		{
			return PowiadomienieWniosek.CanCreate(workflow, task, krok, odbiorca);
		}


		/// <summary>
		/// Overload without a task; it passes null as the task to
		/// PowiadomienieWniosek.CreateContent.
		/// </summary>
		public static void CreateContentCr(this KrokiWorkflow krok, WFWorkflow workflow, dorbenor.timetracking.Core.OperatorWorkflow odbiorca, ref SysNotificationContentHandleEventArgs args)
		{
			PowiadomienieWniosek.CreateContent(workflow, krok, odbiorca, ref args, null);
		}


		public static void CreateContentCr(this KrokiWorkflow krok, WFWorkflow workflow, dorbenor.timetracking.Core.OperatorWorkflow odbiorca, ref SysNotificationContentHandleEventArgs args, Task task)
		{
			PowiadomienieWniosek.CreateContent(workflow, krok, odbiorca, ref args, task);
		}



		/// <summary>
		/// Assigns the task's recipient, either a single user taken from the linked record or the
		/// HR role. A task whose workflow has no linked record is left unchanged.
		/// </summary>
		public static void IsEnableCr(this OperatorWorkflow akcja, Task task)
		{
			// Unlike the other methods, this one needs a task that already carries its workflow.
			var workflow = task.WFWorkflow ?? throw new NullReferenceException("Brak workflow dla Taska task");

			var wniosek = workflow.WgWFWorkflow();
			if (wniosek is null)
				return;

			// Default role type; the cases below either keep it and set TaskUser, or replace it
			// with Role.
			task.OperatorRoleType = OperatorRoleType.TaskUser;


			switch (akcja)
			{
				case OperatorWorkflow.Pracownik:
					// If the record lacks this interface, control breaks out of the switch and
					// ends in the exception below.
					if (wniosek is IWniosekPracownik wniosekPracownik)
					{
						task.OperatorRoleType = OperatorRoleType.TaskUser;
						task.TaskUser = wniosekPracownik.Pracownik;
						return;
					}

					break;
				case OperatorWorkflow.Kierownik:
					if (wniosek is IWniosekKierownik wniosekKierownik)
					{
						task.OperatorRoleType = OperatorRoleType.TaskUser;
						task.TaskUser = wniosekKierownik.Kierownik;
						return;
					}

					break;
				case OperatorWorkflow.KierownikDodatkowaAkceptacja:
					if (wniosek is IWniosekDodatkowyKierownik wniosekDodatkowyKierownik)
					{
						task.OperatorRoleType = OperatorRoleType.TaskUser;
						task.TaskUser = wniosekDodatkowyKierownik.KierownikPodwojnaAkceptacja;
						return;
					}

					break;
				case OperatorWorkflow.HR:
					// HR tasks go to a fixed role identified by this GUID instead of a single
					// user.
					task.OperatorRoleType = OperatorRoleType.Role;
					task.RoleGuid =
						new Guid("842de037-02b6-4ab4-817d-bc32b25205b5");
					return;
				case OperatorWorkflow.Wnioskujacy:
					if (wniosek is IWniosekHr wniosekHr)
					{
						task.OperatorRoleType = OperatorRoleType.TaskUser;
						task.TaskUser = wniosekHr.Wnioskujacy;
						return;
					}

					break;

				// These operators return with only the default role type set and no TaskUser
				// assigned.
				case OperatorWorkflow.DalszyKierownik:
				case OperatorWorkflow.DalszyHR:
				case OperatorWorkflow.DalszyWnioskujacy:
					return;
			}

			// Reached when a user case found no matching interface, or for any operator value not
			// listed in the switch.
			throw new ArgumentOutOfRangeException(nameof(akcja), akcja, null);
		}




		/// <summary>
		/// Evaluates a workflow condition against the linked record. There is no null check, so a
		/// missing record fails every pattern and yields false.
		/// </summary>
		public static bool GetValueCr(this SprawdzAkcje akcja, WFWorkflow workflow)
		{
			var wniosek = workflow.WgWFWorkflow();

			// Some arms bind record methods directly. The others wrap properties in lambdas, so
			// those properties are read only when the delegate is invoked below.
			Func<bool>? instancja = akcja switch
			{
				SprawdzAkcje.PodwojnaAkceptacja when wniosek is IWniosekDodatkowaAkceptacja w => w.PodwojnaAkceptacja,
				SprawdzAkcje.AkceptacjaAnulowana when wniosek is IWniosekAnulowanieDodatkowaAkceptacja w =>
					w.AnulowaniePodwojnaAkceptacja,
				SprawdzAkcje.PrzejscieAutoPoziomy when wniosek is IWniosekHrDoAkceptacji w =>
					w.PrzejscieAutoPoziomy,
				SprawdzAkcje.PrzejscieAutoKadry when wniosek is IWniosekHrDoAkceptacji w => w.PrzejscieAutoKadry,
				SprawdzAkcje.ZaakceptowanoKierownik when wniosek is IWniosekObiegowkaAkcje w =>
					() => w.ZaakceptowanoKierownik,
				SprawdzAkcje.ZaakceptowanoDzialIT when wniosek is IWniosekObiegowkaAkcje w =>
					() => w.ZaakceptowanoDzialIT,
				SprawdzAkcje.ZaakceptowanoDzialKsiegowosci when wniosek is IWniosekObiegowkaAkcje w =>
					() => w.ZaakceptowanoDzialKsiegowosci,
				SprawdzAkcje.ZaakceptowanoDzialMagazynu when wniosek is IWniosekObiegowkaAkcje w =>
					() => w.ZaakceptowanoDzialMagazynu,
				SprawdzAkcje.ZaznaczoneZakonczenie when wniosek is IWniosekObiegowkaAkcje w =>
					() => w.ZakonczonoZatwierdzanie,
				SprawdzAkcje.DoPoprawyWnioskujacySetter when wniosek is IWniosekObiegowkaAkcje w => () => w.DoPoprawy,

				_ => null
			};


			// An unmatched condition counts as false, so a workflow branch guarded by it is not
			// taken.
			return instancja?.Invoke() ?? false;
		}

		/// <summary>
		/// Returns the candidate users for a task. It returns null, not an empty sequence, when the
		/// record does not support the requested group.
		/// </summary>
		public static IEnumerable<ITaskUser>? GetTaskUsersCr(this WFWorkflow workflow,
			UzytkownicyWniosku akcja = UzytkownicyWniosku.Kierownicy)
		{
			var wniosek = workflow.WgWFWorkflow();
			// For Kierownicy, IWniosekKierownikList takes precedence over IWniosekObiegowkaAkcje.
			Func<IEnumerable<ITaskUser>>? instancja = akcja switch
			{
				UzytkownicyWniosku.Kierownicy when wniosek is IWniosekKierownikList w => w.GetTaskKierownik,
				UzytkownicyWniosku.Kierownicy when wniosek is IWniosekObiegowkaAkcje w => w.GetTaskKierownik,
				UzytkownicyWniosku.DzialIT when wniosek is IWniosekObiegowkaAkcje w => w.GetTaskDzialIT,
				UzytkownicyWniosku.DzialKsiegowosci when wniosek is IWniosekObiegowkaAkcje w =>
					w.GetTaskDzialKsiegowosci,
				UzytkownicyWniosku.DzialMagazynu when wniosek is IWniosekObiegowkaAkcje w => w.GetTaskDzialMagazynu,
				_ => null
			};

			return instancja?.Invoke();
		}


		/// <summary>
		/// Ensures the workflow has a record of type T, creating one for the resolved employee, and
		/// always returns a workflow.
		/// </summary>
		public static WFWorkflow GenerujWniosekCr<T>(this WFWorkflow workflow, Context context) where T : IRow
		{
			Pracownik? pracownik = null;


			// An existing linked record short-circuits creation and returns that record's own
			// workflow.
			if (workflow.WgWFWorkflow() is IWniosekBase wniosek)
				return wniosek.WFWorkflow;

			// The flag stored in the context chooses where the employee comes from.
			context.Get(out bool isManuallyCreated);

			if (!isManuallyCreated)
			{
				// A web user whose host is an employee is mapped to that employee row by host ID.
				var webUser = workflow.Session.Login.WebUserInstance;

				if (webUser is not null && typeof(Pracownik).IsAssignableFrom(webUser.HostType))
					pracownik = ((KadryModule.PracownikTable)KadryModule.GetInstance(workflow.Session).Pracownicy)[
						webUser.Host.ID];

				// A non-web login takes the employee from the context. In that branch the web-user
				// lookup above has no effect on the result.
				if (!workflow.Session.Login.IsWebUser)
					pracownik = (Pracownik)context[typeof(Pracownik)];
			}
			else
				pracownik = (Pracownik)context[typeof(Pracownik)];


			// Creation needs an employee, so any path that resolved none stops here.
			if (pracownik == null)
				throw new Exception("Pracownik - null");

			var nowyWniosek = CreateWniosekGeneric<T>(workflow, pracownik, context);

			if (nowyWniosek == null)
				throw new Exception("Nie mozna utworzyć wniosku o typie T");

			// Returns the workflow passed in, not the new record, so callers keep working with the
			// same workflow object.
			return workflow;
		}


		/// <summary>
		/// Maps T to its creation routine. RejestracjaPracyTworczej is the only registered type, so
		/// any other T makes the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		private static T? CreateWniosekGeneric<T>(WFWorkflow workflow, Pracownik pracownik, Context context)
			where T : IRow
		{
			// The double cast through object is required because the compiler cannot convert the
			// concrete result to the generic T directly.
			var factory = new Dictionary<Type, Func<T>>
			{
				[typeof(RejestracjaPracyTworczej)] = () =>
					(T)(object)RejestracjaPracyTworczej.RejestracjaPracyTworczaGeneruj(workflow, pracownik,
						context),
			};

			return factory[typeof(T)]();
		}

		/// <summary>
		/// Finds the record linked to a workflow, or returns null when no registered record type
		/// references it.
		/// </summary>
		public static IRow? WgWFWorkflow(this WFWorkflow workflow)
		{
			var module = TimeTrackingCopyRightModule.GetInstance(workflow!.Session);

			var types = new List<Type>();
			types.Add(item: typeof(RejestracjaPracyTworczej));


			// A record linked directly to the workflow takes precedence. Otherwise the first
			// record whose cancellation workflow matches is used.
			var factory = new Dictionary<Type, Func<IRow?>>
			{
				[typeof(RejestracjaPracyTworczej)] = () =>
								module.RejPracyTworczej.WgWFWorkflow[workflow] ?? module.RejPracyTworczej.WgAnulowanieWFWorkflow[workflow].FirstOrDefault()
			};

			// Types are tried in list order and the first non-null result wins. The factory
			// delegate runs twice for a matching type, once in Where and again in Select.
			return types.Where(item => factory[item]() is not null)
				.Select(item => factory[item]()).FirstOrDefault();
		}
	}
}
