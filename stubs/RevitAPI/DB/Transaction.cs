// Stand-in for Revit (Autodesk.Revit.DB), the host program: transactions. Commit runs the failures preprocessor over
// the failures posted meanwhile, then reports the elements added and deleted through DocumentChanged;
// a roll-back puts the document's elements back as they were at Start.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus { Uninitialized = 0, Started = 1, RolledBack = 2, Committed = 3 }

    public partial class FailureHandlingOptions
    {
        internal FailureHandlingOptions() { }

        internal IFailuresPreprocessor Preprocessor { get; private set; }

        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            Preprocessor = preprocessor;
            return this;
        }
    }

    public partial class Transaction : IDisposable
    {
        private readonly Document _document;
        private FailureHandlingOptions _options = new FailureHandlingOptions();
        private TransactionStatus _status = TransactionStatus.Uninitialized;
        private List<Element> _elementsAtStart;

        internal readonly List<FailureMessage> Failures = new List<FailureMessage>();

        public Transaction(Document document, string name)
        {
            _document = document ?? throw new ArgumentNullException(nameof(document));
        }

        public FailureHandlingOptions GetFailureHandlingOptions() => _options;

        public void SetFailureHandlingOptions(FailureHandlingOptions options) => _options = options ?? throw new ArgumentNullException(nameof(options));

        public TransactionStatus Start()
        {
            if (_document.ActiveTransaction != null) throw new InvalidOperationException("Another transaction is open in this document.");
            _document.ActiveTransaction = this;
            _elementsAtStart = _document.Elements.ToList();
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            RequireStarted();
            if (!ProcessFailures()) return RollBack();
            var before = _elementsAtStart.Select(e => e.Id).ToList();
            var after = _document.Elements.Select(e => e.Id).ToList();
            var added = after.Except(before).ToList();
            var deleted = before.Except(after).ToList();
            _document.ActiveTransaction = null;
            _status = TransactionStatus.Committed;
            _document.Application?.RaiseDocumentChanged(new DocumentChangedEventArgs(_document, added, deleted, null));
            return _status;
        }

        public TransactionStatus RollBack()
        {
            RequireStarted();
            _document.RestoreElements(_elementsAtStart);
            _document.ActiveTransaction = null;
            return _status = TransactionStatus.RolledBack;
        }

        /// <summary>A transaction still open when disposed is rolled back.</summary>
        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }

        private void RequireStarted()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
        }

        /// <summary>
        /// The preprocessor runs again after each ProceedWithCommit that removed failures. Warnings left over are kept;
        /// an error left over rolls the transaction back (no one is here to answer Revit's dialog).
        /// </summary>
        private bool ProcessFailures()
        {
            var accessor = new FailuresAccessor(Failures);
            while (Failures.Count > 0 && _options.Preprocessor != null)
            {
                int count = Failures.Count;
                FailureProcessingResult result = _options.Preprocessor.PreprocessFailures(accessor);
                if (result == FailureProcessingResult.ProceedWithRollBack) return false;
                if (result != FailureProcessingResult.ProceedWithCommit || Failures.Count == count) break;
            }
            return Failures.All(f => f.Severity == FailureSeverity.Warning);
        }
    }

    public partial class Document
    {
        internal Transaction ActiveTransaction { get; set; }

        /// <summary>Stand-in only: the application whose DocumentChanged reports this document's transactions; set by whoever creates the document.</summary>
        public ControlledApplication Application { get; set; }

        /// <summary>Posts a failure to the open transaction; its preprocessor sees it on commit.</summary>
        public void PostFailure(FailureMessage failure) =>
            (ActiveTransaction ?? throw new InvalidOperationException("Failures are posted inside a transaction.")).Failures.Add(failure);

        internal void RestoreElements(List<Element> elements)
        {
            _elements.Clear();
            _elements.AddRange(elements);
        }
    }
}
