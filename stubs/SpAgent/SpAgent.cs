// Stand-in for the Software Potential licence agent and its licence server (Sp.Agent, Slps.Engine): there are no
// licence stores and no server here, so it always refuses. Every check throws NotLicensedException; no key, setting
// or date lets one pass.
using System;
using System.Collections.Generic;
using System.Linq;
using Sp.Agent.Execution;

namespace Sp.Agent
{
    public static class SpAgent
    {
        public static class Configuration
        {
            /// <summary>There are no licence stores to prepare.</summary>
            public static void VerifyStoresInitialized()
            {
            }
        }

        public static class Distributed
        {
            /// <summary>
            /// Asks the distributor for the features that select picks from those on offer. There is
            /// no distributor: nothing is on offer, and any feature asked for is refused.
            /// </summary>
            public static void Acquire(Func<IEnumerable<string>, IEnumerable<string>> select)
            {
                var wanted = select(Enumerable.Empty<string>()).ToList();
                if (wanted.Count > 0)
                    throw new NotLicensedException("No licence distributor grants: " + string.Join(", ", wanted));
            }
        }
    }
}

namespace Sp.Agent.Execution
{
    public class NotLicensedException : Exception
    {
        public NotLicensedException(string message) : base(message)
        {
        }
    }
}

namespace Slps.Engine.Execution.Internal
{
    public static class ExecutionServices
    {
        /// <summary>Runs a protected feature after its licence check, which always refuses.</summary>
        public static object ExecuteMethod(object instance, string featureId, string productId, object[] args, object a5, object a6)
        {
            throw new NotLicensedException("Feature " + featureId + " of product " + productId + " is not licensed.");
        }
    }
}
