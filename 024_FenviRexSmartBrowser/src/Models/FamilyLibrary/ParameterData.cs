using Autodesk.Revit.DB;

namespace FenviRex.SmartBrowser.Models.FamilyLibrary
{
    /// <summary>
    /// A family parameter as the add/modify parameter dialog and the family type changes carry it: its name, the
    /// labels shown for its type and group with the Revit ids behind them, its storage and units, and its value.
    /// </summary>
    public class ParameterData
    {
        public string ParameterName;
        public string ParameterType;
        public string ParameterGroup;
        public bool ParameterIsInstance;
        public bool isShared;

        public ForgeTypeId BuiltInParameterType;
        public ForgeTypeId BuiltInParamGroup;
        public BuiltInParameter BuiltInParam;
        public StorageType BuiltInStorageType = StorageType.None;
        public ForgeTypeId DisplayUnitTypeParameter;

        public string ParameterValue;
        public object ParameterApiValue;
        public bool ParameterIsDouble;
        public string ParameterUnits;

        public ParamInfoForModifyState parameterState;
    }
}
