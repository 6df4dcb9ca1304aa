/*
 * Handles a Revit transaction's failures without user prompts: each message with three or more
 * attempted resolutions triggers a dialog and a rollback, warnings are deleted, and errors are
 * logged and resolved. The first successful resolution ends the pass with a commit request.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using FenviRex.Revit.SmartBrowser.LoggerUtilities;
using FenviRex.Utilities.AppDomainUtils;
using Ac.Mui;

namespace FenviRex.Revit.SmartBrowser.FailuresHandling
{
    public class FailureManager : IFailuresPreprocessor
    {
        public FailureProcessingResult PreprocessFailures(Autodesk.Revit.DB.FailuresAccessor failuresAccessor)
        {
            IList<FailureMessageAccessor> failures = failuresAccessor.GetFailureMessages();
            foreach (FailureMessageAccessor item in failures)
            {
                // Three attempted resolutions on one message cause a rollback, so
                // resolve-and-retry cycles cannot go on indefinitely.
                if (failuresAccessor.GetAttemptedResolutionTypes(item).Count >= 3)
                {
                    TaskDialog.Show(ConfigAppDomain.GetComponentDisplayName(), Localization.GetString("messageFailureResolveFail"));
                    return FailureProcessingResult.ProceedWithRollBack;
                }

                if (item.GetSeverity() == FailureSeverity.Warning)
                {
                    failuresAccessor.DeleteWarning(item);
                    continue;
                }

                //Suppress this message
                string failureDescription = item.GetDescriptionText();
                LoggingUtilities.WriteToLogFileMessage(string.Format(Localization.GetString("messageSuprresingRevitMessage"), failureDescription), "");
                try
                {
                    // Returning right after the first success leaves any later messages in the
                    // list unprocessed in this pass.
                    failuresAccessor.ResolveFailure(item);
                    return FailureProcessingResult.ProceedWithCommit;
                }
                catch
                {
                    // An error that throws when resolved is skipped; if none resolve, Continue is
                    // returned.
                    continue;
                }
            }
            return FailureProcessingResult.Continue;
        }

    }
}
