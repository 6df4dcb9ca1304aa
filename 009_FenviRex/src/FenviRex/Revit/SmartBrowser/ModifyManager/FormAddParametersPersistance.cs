namespace FenviRex.Revit.SmartBrowser.ModifyManager
{
    /// <summary>The choices last made in the parameter dialog for one component.</summary>
    public class FormAddParametersPersistance
    {
        public int comboBoxSelecItemIndex;
        public int comboBoxParameterGroupIndex;
        public int comboBoxParameterTypeIndex;
        public int comboBoxNameIndex;
        public string textBoxNameValue = "";
        public bool checkBoxInstanseState;
    }
}
