// Stand-in for Revit (Autodesk.Revit.DB), the host program: failures (warnings and errors) posted in a transaction
// and the accessor a failures preprocessor gets when the transaction commits.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum FailureSeverity { Warning = 1, Error = 2 }

    public enum FailureProcessingResult { Continue = 0, ProceedWithCommit = 1, ProceedWithRollBack = 3 }

    public enum FailureResolutionType { Default = 0 }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    /// <summary>Stand-in only: built from a severity and a text, where Revit builds it from a failure definition.</summary>
    public partial class FailureMessage
    {
        public FailureMessage(FailureSeverity severity, string descriptionText)
        {
            Severity = severity;
            DescriptionText = descriptionText;
        }

        public FailureSeverity Severity { get; }
        public string DescriptionText { get; }

        /// <summary>Stand-in only: the resolutions Revit has tried on this failure already.</summary>
        public List<FailureResolutionType> AttemptedResolutions { get; } = new List<FailureResolutionType>();

        /// <summary>Stand-in only: whether the failure has a resolution that ResolveFailure can apply.</summary>
        public bool IsResolvable { get; set; }
    }

    public partial class FailureMessageAccessor
    {
        internal FailureMessageAccessor(FailureMessage message) { Message = message; }

        internal FailureMessage Message { get; }

        public FailureSeverity GetSeverity() => Message.Severity;
        public string GetDescriptionText() => Message.DescriptionText;
    }

    public partial class FailuresAccessor
    {
        private readonly List<FailureMessage> _failures;

        internal FailuresAccessor(List<FailureMessage> failures)
        {
            _failures = failures;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _failures.Select(f => new FailureMessageAccessor(f)).ToList();

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.Message.AttemptedResolutions.ToList();

        public void DeleteWarning(FailureMessageAccessor failure)
        {
            if (failure.GetSeverity() != FailureSeverity.Warning) throw new InvalidOperationException("Only a warning can be deleted.");
            _failures.Remove(failure.Message);
        }

        /// <summary>Applies the failure's resolution; it counts as an attempt and the failure is gone.</summary>
        public void ResolveFailure(FailureMessageAccessor failure)
        {
            if (!failure.Message.IsResolvable) throw new InvalidOperationException("The failure has no resolution.");
            failure.Message.AttemptedResolutions.Add(FailureResolutionType.Default);
            _failures.Remove(failure.Message);
        }
    }
}
