using System.Collections.Generic;
using Autodesk.Revit.DB;
using FenviRex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

namespace FenviRex.BimTreeCore.Persistance.SmartSelect
{
    public interface ISmartSelectSettingsRepositoryFactory
    {
        RepositoryManager<SmartSelectSettings> Construct(List<BuiltInCategory> bics);
    }
}
