/*
 * Declares two enums, an accept-or-reject action and a request type, each member carrying a
 * Caption attribute for display text.
 */
using Soneta.Kadry;
using Soneta.Tools;
using Soneta.Types;

namespace dorbenor.timetracking.Enums {
    //  Tool wygenerował Enuma: TypAkcji
    public enum TypAkcji {
        [Caption(@"Zaakceptuj")] Zaakceptuj = 0,
        [Caption(@"Odrzuc")] Odrzuc = 1
    }
    //  Tool wygenerował Enuma: TypWnioskuCr
    public enum TypWnioskuCr {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 of this enum matches no named member.
        /// </summary>
        [Caption(@"Typ podstawowy - ilość godzin w miesiącu")] Podstawowy = 1,
        [Caption(@"Typ rozszerzony - ilość godzin w dniu, podział na projekty")] Rozszerzony = 2,
        [Caption(@"Typ pliki - dodawnie pilku za pomocą hyperlinku")] Pliki = 3
    }
}
