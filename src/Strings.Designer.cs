namespace dorbenor.timetracking.copyright {
    /// <summary>
    ///   Klasa zasobu wymagająca użycia ciągów z wyszukiwaniem itd. 
    /// </summary>
    // Ta klasa została wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    // — za pomocą narzędzia, takiego jak ResGen lub Visual Studio.
    // Aby uwzględnić zmiany, edytuj plik .ResX i uruchom ponownie narzędzie StronglyTypedResourceBuilder
    // z opcją /str lub przebuduj projekt platformy VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie elementu ResourceManager używanego przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dorbenor.timetracking.copyright.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture wątku bieżącego dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy zasobu wymaganego przez typ.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do opisu_copyright.
        /// </summary>
        public static string Def_CopyRight {
            get {
                return ResourceManager.GetString("Def_CopyRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Anulowanie wniosku jest zablokowane.
        /// </summary>
        public static string Ver_BlokadaAnulowanieCr {
            get {
                return ResourceManager.GetString("Ver_BlokadaAnulowanieCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Wysyłanie do akceptacji zostało zablokowane.
        /// </summary>
        public static string Ver_BlokowanieDoAkceptacjiCr {
            get {
                return ResourceManager.GetString("Ver_BlokowanieDoAkceptacjiCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Zaakceptowanie wniosku zostało zablokowane.
        /// </summary>
        public static string Ver_BlokowanieZaakceptujCr {
            get {
                return ResourceManager.GetString("Ver_BlokowanieZaakceptujCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Brak wybranego wniosku.
        /// </summary>
        public static string Ver_BrakWybranegoWniosku {
            get {
                return ResourceManager.GetString("Ver_BrakWybranegoWniosku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Ilość godzin powinna być większa od 0.
        /// </summary>
        public static string Ver_IloscGodzinCr {
            get {
                return ResourceManager.GetString("Ver_IloscGodzinCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Ilość godzin przekracza dniówkę..
        /// </summary>
        public static string Ver_IloscGodzinPrzekraczaPraceCr {
            get {
                return ResourceManager.GetString("Ver_IloscGodzinPrzekraczaPraceCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Link nie może być pusty.
        /// </summary>
        public static string Ver_KatalogCr {
            get {
                return ResourceManager.GetString("Ver_KatalogCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Komentarz:.
        /// </summary>
        public static string Ver_Komentarz {
            get {
                return ResourceManager.GetString("Ver_Komentarz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Istnieją otwarte wnioski o rozbliżeniu pracy twórczej za poprzednie miesiące..
        /// </summary>
        public static string Ver_NiezamknietePoprzednieCr {
            get {
                return ResourceManager.GetString("Ver_NiezamknietePoprzednieCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Istnieją niezamknięte dokumenty w systemie. Wymagane jest zamknięcie wszystkich dokumentów wniosków oraz korekt w systemie, przed wysłaniem żądania..
        /// </summary>
        public static string Ver_NiezamknieteWSO {
            get {
                return ResourceManager.GetString("Ver_NiezamknieteWSO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg podobny do Ja, niżej podpisany(a), świadom(a) ważności i celowości wywołania skutków wskazanych powyżej, ktrore dotyczą wszczęcia przewidzianej prawem procedury, jestem świadomy(a) odpowiedzialności karnej za podanie w niniejszym oświadczeniu niezgodnych z prawdą danych, oświadczam, iż utworem opisanym w powyższym żądaniu jest rezultat mojej pracy intelektualnej, zamieszczono go w Książce ewidencji praw autorskich wymaganej ustawą o w [rest of string was truncated]&quot;;.
        /// </summary>
        public static string Ver_OswiadczenieCr {
            get {
                return ResourceManager.GetString("Ver_OswiadczenieCr", resourceCulture);
            }
        }

        public static string Ver_OpisCopyright																			{
            get																				{
                return ResourceManager.GetString("Ver_OpisCopyright", resourceCulture);
            }
        }
    }
}
