// Stand-in of small host ERP namespaces (Soneta.Tools, Soneta.Langs, Soneta.Business.Db, Soneta.Place),
// written for this project.
using System;
using Soneta.Business;

namespace Soneta.Tools
{
    public static class CoreTools
    {
        /// <summary>The text in the user's language; this host speaks the texts' own language.</summary>
        public static string Translate(string text) => text;
    }
}

namespace Soneta.Langs
{
    [AttributeUsage(AttributeTargets.All)]
    public class TranslateIgnoreAttribute : Attribute { }
}

namespace Soneta.Business.Db
{
    /// <summary>How a task ended when its workflow was closed.</summary>
    public enum TaskProgress { None, AutoTask, Finished }
}

namespace Soneta.Place
{
    public class PlaceModule : Module
    {
        static readonly Soneta.Business.App.ModuleInfo info = new Soneta.Business.App.ModuleInfo(s => new PlaceModule(s));
        PlaceModule(Session session) : base(session) { }
        public static PlaceModule GetInstance(ISessionable session) => (PlaceModule)session.Session.Modules[info];
    }
}
