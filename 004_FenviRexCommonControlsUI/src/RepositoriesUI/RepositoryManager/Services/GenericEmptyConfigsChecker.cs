using System.Collections.Generic;
using System.Linq;
using FenviRex.Repository.Common;

namespace FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services
{
    public class GenericEmptyConfigsChecker<T>
    {
        /// <summary>True when there is no list, or no file in it gave an object.</summary>
        public bool IsEmpty(IEnumerable<DeserializedObjectFromFile<T>>? configs) => configs?.All(c => c is null || c.Object == null) ?? true;
    }
}
