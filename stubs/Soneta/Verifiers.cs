// Stand-in of the host ERP's verifiers (Soneta.Business), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Soneta.Types;

namespace Soneta.Business
{
    /// <summary>
    /// Verifier subclasses supply Description and IsValid, and Verifiers holds the pending ones;
    /// VerifyAllErrors checks each non-warning verifier once, removes every verifier it took,
    /// failed ones included, and then throws one VerifierException whose message joins the failed
    /// descriptions line by line.
    /// </summary>
    public abstract class Verifier
    {
        public abstract string Description { get; }
        public virtual VerifierType Type => VerifierType.Error;
        protected abstract bool IsValid();
        protected virtual bool IsAccept(object data, string property, VerifierAction action) => true;
        internal bool Check() => IsValid();
    }

    public abstract class RowVerifier : Verifier
    {
        protected RowVerifier(IRow row) { Row = row; }
        public IRow Row { get; }
    }

    public abstract class RowVerifier<T> : RowVerifier where T : class
    {
        protected RowVerifier(T row) : base((IRow)row) { }
        public new T Row => (T)base.Row;
    }

    public abstract class ColVerifier<T> : RowVerifier<T> where T : class
    {
        protected ColVerifier(T row, string column) : base(row) { Column = column; }
        public string Column { get; }
    }

    public abstract class RequiredVerifier : RowVerifier
    {
        protected RequiredVerifier(IRow row, string field) : base(row) { Field = field; }
        public string Field { get; }
        public override string Description => $"Pole {Field} jest wymagane.";
    }

    public class VerifierException : Exception
    {
        public VerifierException(IEnumerable<Verifier> failed) : base(string.Join(Environment.NewLine, failed.Select(v => v.Description)))
        {
            Failed = failed.ToArray();
        }
        public Verifier[] Failed { get; }
    }

    /// <summary>The session's pending checks. Enumeration runs over a copy, so a caller may remove while it walks.</summary>
    public class Verifiers : IEnumerable<Verifier>
    {
        readonly List<Verifier> list = new List<Verifier>();
        public void Add(Verifier verifier) => list.Add(verifier);
        public void Remove(Verifier verifier) => list.Remove(verifier);
        public int Count => list.Count;
        public IEnumerator<Verifier> GetEnumerator() => list.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Runs every pending check once; throws one exception naming each failing error.</summary>
        public void VerifyAllErrors()
        {
            var checkedNow = list.ToList();
            var failed = checkedNow.Where(v => v.Type != VerifierType.Warning && !v.Check()).ToList();
            list.RemoveAll(checkedNow.Contains);
            if (failed.Count > 0) throw new VerifierException(failed);
        }
    }
}
