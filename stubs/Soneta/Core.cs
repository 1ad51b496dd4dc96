// Stand-in of the host ERP's Soneta.Core namespace, written for this project:
// the document number sub-row, company settings and the document interfaces.
using System.Text;
using Soneta.Business;
using Soneta.Business.App;

namespace Soneta.Core
{
    public interface IDefinicjaDokumentu
    {
        string Symbol { get; }
    }

    public interface IDokument
    {
        IDefinicjaDokumentu Definicja { get; }
    }

    public partial class CoreModule : Module
    {
        static readonly ModuleInfo info = new ModuleInfo(s => new CoreModule(s));
        CoreModule(Session session) : base(session) { }
        public static CoreModule GetInstance(ISessionable session) => (CoreModule)session.Session.Modules[info];

        public CoreConfig Config => Session.Login.Database.Settings<CoreConfig>();

        public class NumerDokumentuRecord : Record
        {
            public string Symbol = "";
            public int Numer;
            public string Pelny = "";

            public override Record Clone() => (NumerDokumentuRecord)MemberwiseClone();

            public override void Load(RecordReader reader)
            {
                Symbol = reader.Read_string();
                Numer = reader.Read_int();
                Pelny = reader.Read_string();
            }

            public static void PrepareNames(StringBuilder names, string prefix)
            {
                foreach (var name in new[] { "Symbol", "Numer", "Pelny" })
                {
                    names.Append(prefix);
                    names.Append(name);
                }
            }
        }

        /// <summary>A document number kept in the parent row's record.</summary>
        public class NumerDokumentuRow : SubRow
        {
            NumerDokumentuRecord record;
            public void AssignRecord(NumerDokumentuRecord rec) => record = rec;
            public string Symbol { get => record?.Symbol ?? ""; set => record.Symbol = value ?? ""; }
            public int Numer { get => record?.Numer ?? 0; set => record.Numer = value; }
            public string Pelny { get => record?.Pelny ?? ""; set => record.Pelny = value ?? ""; }
            public string NumerPelny => Pelny;
            public override string ToString() => Pelny;
        }
    }

    public class NumerDokumentu : CoreModule.NumerDokumentuRow { }

    public static class CoreModuleExtender
    {
        public static Soneta.Core.CoreModule CoreModule(Session session) => Soneta.Core.CoreModule.GetInstance(session);
    }

    public class CoreConfig
    {
        public FirmaConfig Firma { get; } = new FirmaConfig();
    }

    public class FirmaConfig
    {
        public Pieczatka Pieczątka { get; } = new Pieczatka();
    }

    public class Pieczatka
    {
        public string NazwaSkrócona { get; set; } = "";
    }
}
