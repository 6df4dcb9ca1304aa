/*
 * Declares one Execute(job) contract; ActionExecutor implements it by queuing Actions for Revit.
 */
namespace FenviRex.Common.Excecutors.Interfaces
{
    public interface IExecutor<T>
    {
        void Execute(T job);
    }
}
