/*
 * Runs transactions on a stub document whose commit hands the posted failures to FailureManager,
 * then checks the outcome. The checks cover the status, how many resolutions each failure saw, the
 * DocumentChanged events raised through the document's application, the elements left, the dialogs
 * in TaskDialog.Shown and the SmartBrowser log. xUnit builds the class anew for each test, so each
 * test has its own document and change list. TaskDialog.Shown is static, so the tests that assert
 * on it clear it first.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using FenviRex.Revit.SmartBrowser.FailuresHandling;
using FenviRex.Utilities.AppDomainUtils;
using Xunit;

namespace FenviRex.Tests
{
    public class FailureManagerTests
    {
        /// <summary>
        /// The document needs an application because the constructor subscribes to that
        /// application's DocumentChanged.
        /// </summary>
        private readonly Document _document = new Document { Application = new ControlledApplication() };
        private readonly List<DocumentChangedEventArgs> _changes = new List<DocumentChangedEventArgs>();

        /// <summary>
        /// Each committed change arrives here; an empty list after Commit means nothing was
        /// committed.
        /// </summary>
        public FailureManagerTests() => _document.Application.DocumentChanged += (s, e) => _changes.Add(e);

        private static FailureMessage Failure(FailureSeverity severity, string text, bool resolvable = false, int attempts = 0)
        {
            var failure = new FailureMessage(severity, text) { IsResolvable = resolvable };
            // The entries stand for resolutions already tried; the second test posts one with
            // three, which FailureManager answers by rolling back with a message.
            failure.AttemptedResolutions.AddRange(Enumerable.Repeat(FailureResolutionType.Default, attempts));
            return failure;
        }

        /// <summary>Adds an element in a transaction handled by FailureManager, with these failures posted.</summary>
        private TransactionStatus Commit(params FailureMessage[] failures)
        {
            using (var transaction = new Transaction(_document, "Load family"))
            {
                // Installs FailureManager as the failures preprocessor, so Commit hands it the
                // failures posted below.
                transaction.SetFailureHandlingOptions(transaction.GetFailureHandlingOptions().SetFailuresPreprocessor(new FailureManager()));
                transaction.Start();
                _document.AddElement(new FamilySymbol());
                foreach (var failure in failures) _document.PostFailure(failure);
                return transaction.Commit();
            }
        }

        [Fact]
        public void WarningsAreDeletedAndAResolvableErrorIsResolvedSoTheTransactionCommits()
        {
            // Returns a folder that the finally block deletes with everything in it.
            string root = UtilitiesTests.UseTestProduct();
            try
            {
                var error = Failure(FailureSeverity.Error, "Elements overlap.", resolvable: true);
                // A warning plus a resolvable error still commits: the error gets exactly one
                // resolution attempt, and the log names it as suppressed.
                Assert.Equal(TransactionStatus.Committed, Commit(Failure(FailureSeverity.Warning, "Line is slightly off axis."), error));

                Assert.Single(error.AttemptedResolutions);
                Assert.Single(_changes);
                // One change event with one added id, the FamilySymbol added in Commit.
                Assert.Single(_changes[0].GetAddedElementIds());
                Assert.Single(new FilteredElementCollector(_document).OfClass(typeof(FamilySymbol)).ToElements());
                string log = Path.Combine(ApplicationData.GetFolderInApplicationDataAndToolFolder("Logs"), "SmartBrowser.log");
                Assert.Contains("Suppressing Revit message: Elements overlap.", File.ReadAllText(log));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void AFailureTriedThreeTimesRollsBackWithAMessage()
        {
            // The dialog title comes from this display name, as the expected text shows.
            ConfigAppDomain.SetComponentDisplayName("FenviRex Smart Browser");
            TaskDialog.Shown.Clear();

            Assert.Equal(TransactionStatus.RolledBack, Commit(Failure(FailureSeverity.Warning, "Duplicate mark.", attempts: 3)));

            Assert.Equal(new[] { "FenviRex Smart Browser: Revit could not resolve the errors; the changes were rolled back." }, TaskDialog.Shown);
            Assert.Empty(_changes);
            // The document is empty again: the FamilySymbol added inside the transaction did not
            // survive.
            Assert.Empty(new FilteredElementCollector(_document).ToElements());
        }

        [Fact]
        public void UnresolvableErrorsAreLeftToRevitWhichRollsBack()
        {
            TaskDialog.Shown.Clear();
            var error = Failure(FailureSeverity.Error, "Cannot keep elements joined.");

            // Two unresolvable errors: neither gets a resolution attempt and no dialog appears,
            // yet the status is RolledBack and no change is reported.
            Assert.Equal(TransactionStatus.RolledBack, Commit(error, Failure(FailureSeverity.Error, "Cannot make type.")));

            Assert.Empty(error.AttemptedResolutions);
            Assert.Empty(TaskDialog.Shown);
            Assert.Empty(_changes);
        }
    }
}
