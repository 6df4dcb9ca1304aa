using System;
using System.Collections.Concurrent;
using Autodesk.Revit.UI;
using FenviRex.Common.Excecutors.Interfaces;

namespace FenviRex.Common.Excecutors.Implementations
{
    /// <summary>
    /// Runs actions where the Revit API may be called: each job is queued and an external event is raised,
    /// so Revit runs the queue in its API context. Create it inside that context (a command or a Revit event).
    /// </summary>
    public class ActionExecutor : IExecutor<Action>, IExternalEventHandler
    {
        private readonly ConcurrentQueue<Action> _jobs = new ConcurrentQueue<Action>();
        private readonly ExternalEvent _externalEvent;

        public ActionExecutor(UIApplication uiApplication)
        {
            _externalEvent = ExternalEvent.Create(this);
        }

        public void Execute(Action job)
        {
            _jobs.Enqueue(job);
            _externalEvent.Raise();
        }

        public void Execute(UIApplication app)
        {
            while (_jobs.TryDequeue(out var job)) job();
        }

        public string GetName() => nameof(ActionExecutor);
    }
}
