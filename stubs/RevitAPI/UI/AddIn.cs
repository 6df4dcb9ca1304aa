// Stand-in for Revit (Autodesk.Revit.UI, .Attributes), the host program: the add-in contracts, external events and dialogs.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public partial class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; }
    }

    public interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }

    public partial class ExternalEvent
    {
        private readonly IExternalEventHandler _handler;

        private ExternalEvent(IExternalEventHandler handler) { _handler = handler; }

        /// <summary>Stand-in only: the application that runs raised events (Revit itself here).</summary>
        public static UIApplication Host { get; set; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler ?? throw new ArgumentNullException(nameof(handler)));

        /// <summary>Revit runs the handler when it is idle; the stand-in runs it at once.</summary>
        public void Raise() => _handler.Execute(Host);
    }

    public interface IDropHandler
    {
        void Execute(UIDocument document, object data);
    }
}

namespace Autodesk.Revit.DB
{
    public partial class ElementSet : System.Collections.Generic.List<Element> { }
}

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual = 1 }

    [AttributeUsage(AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { }
    }
}
