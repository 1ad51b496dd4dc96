using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Soneta.Business;
using Soneta.Business.App;

namespace CopyRight.Example
{
    /// <summary>
    /// The host's part, as the ERP does it for a loaded add-on: a database and login, the add-on's
    /// database initializers, its registered workers run through their [Context] properties and
    /// [Action] method, and the views included from its resources.
    /// </summary>
    public class Host
    {
        public static readonly Assembly AddOn = typeof(dorbenor.timetracking.copyright.Model.TimeTrackingCopyRightModule).Assembly;

        public Host()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Login = new Login(new Database());
            Session = Login.CreateSession();
        }

        public Login Login { get; }
        public Session Session { get; }

        public void RunInitializers(int version)
        {
            foreach (var type in AddOn.GetTypes().Where(t => typeof(IDatabaseInitializer).IsAssignableFrom(t) && !t.IsAbstract))
                ((IDatabaseInitializer)Activator.CreateInstance(type, true)).Initialize(Login, version);
        }

        /// <summary>Runs the registered worker's action of that name on the data in the context.</summary>
        public object RunWorker(string action, Context context)
        {
            var method = AddOn.GetCustomAttributes<WorkerAttribute>()
                .SelectMany(w => w.WorkerType.GetMethods())
                .Single(m => m.GetCustomAttribute<ActionAttribute>()?.Name == action);
            var worker = Activator.CreateInstance(method.DeclaringType);
            foreach (var property in method.DeclaringType.GetProperties().Where(p => p.GetCustomAttribute<ContextAttribute>() != null))
            {
                var value = context[property.PropertyType];
                if (value == null && typeof(ContextBase).IsAssignableFrom(property.PropertyType))
                    value = Activator.CreateInstance(property.PropertyType, context);
                property.SetValue(worker, value);
            }
            return method.Invoke(worker, null);
        }

        /// <summary>The text of a view included by the add-on.</summary>
        public static string ReadView(string source)
        {
            using var stream = AddOn.GetManifestResourceStream(source) ?? throw new FileNotFoundException(source);
            return new StreamReader(stream).ReadToEnd();
        }
    }
}
