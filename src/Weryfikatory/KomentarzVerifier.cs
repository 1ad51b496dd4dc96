/*
 * Requires a non-empty Komentarz on any row that exposes IKomentarz, and re-checks only when that
 * property of the same row changes.
 */
using dorbenor.timetracking.Model;
using Soneta.Business;
using Soneta.Core;
using Soneta.Types;
using System;
using Soneta.Business.Db;

namespace dorbenor.timetracking.copyright.Weryfikatory
{
    public class KomentarzVerifier : RowVerifier
    {
        /// <summary>
        /// Holds the same object as Row, typed as the interface, so that Komentarz can be read and
        /// written without casting.
        /// </summary>
        IKomentarz wniosek;

        public KomentarzVerifier(IKomentarz wniosek) : base((IRow)wniosek)
        {
            this.wniosek = wniosek;
        }
        const string PropName = "Komentarz";
        public override string Description
        {
            get { return Strings.Ver_Komentarz; }
        }
        protected override bool IsValid()
        {  //jeżeli null to ustaw na pusty i zwróć false
            if(wniosek.Komentarz == null)
            {
                wniosek.Komentarz = "";
            }
            // Normalising null to an empty string writes to the row as a side effect of
            // validation.
            return !string.IsNullOrEmpty((string)wniosek.Komentarz);
        }

        public override VerifierType Type => VerifierType.AbortEdit;

        protected override bool IsAccept(object data, string property, VerifierAction action)
        {
            return object.Equals(data, Row) && property == PropName;
        }
    }
}
