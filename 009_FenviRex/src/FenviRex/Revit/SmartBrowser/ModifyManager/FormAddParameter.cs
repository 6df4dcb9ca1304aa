/*
 * Collects the definition of a parameter to add, or a new group and instance flag for an existing
 * one, and returns it as a ParameterData through ParameterForCreation. The caller builds the form
 * with the existing parameters keyed by name, then calls InitForParameterAdd or
 * InitForParamerModification before showing it. Both init paths fill the group and type combo
 * boxes from dictionaries whose keys are the display labels, so each selected label maps straight
 * back to a ForgeTypeId. On OK, CreateParameteDataForSelection builds the result; if it returns
 * false, doNotClose makes FormClosing cancel the close so the user can correct the input. In add
 * mode, the control choices are kept per component name in a static dictionary: they are restored
 * at init and stored on every close.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Interop;
using FenviRex.ElementUtils;
using FenviRex.Revit.Extentions.Common.Controls;
using FenviRex.Revit.Extentions.Utilities;
using FenviRex.Revit.SmartBrowser.CommonFunctions;
using FenviRex.Revit.UnitUtilities;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using Ac.Mui;
using System.Windows.Controls;
using FenviRex.Utilities;
using FenviRex.Wpf.Extensions;
using FenviRex.Wpf.Controls;

namespace FenviRex.Revit.SmartBrowser.ModifyManager
{
    public partial class FormAddParameter : Form, IF1Help
    {
        /// <summary>
        /// Maps group labels to group ids. Its keys are exactly the items of
        /// comboBoxParameterGroup, which is why a selected item's ToString() can be used as a
        /// lookup key.
        /// </summary>
        private Dictionary<string, ForgeTypeId> _standartGroupeNames;
        /// <summary>
        /// Maps spec-type labels to spec ids. Its keys are the items of comboBoxParameterType and
        /// are looked up the same way.
        /// </summary>
        private Dictionary<string, ForgeTypeId> _parameterTypes;
        /// <summary>
        /// Existing parameters keyed by name. Only the first entry of each list is read, when a
        /// name is picked in comboBoxName.
        /// </summary>
        private Dictionary<string, List<ParameterData>> _exitingParameters;
        /// <summary>
        /// Set only by CreateParameteDataForSelection and stays null until OK succeeds.
        /// </summary>
        private ParameterData _parameterForCreation;

        private Document _document;
        /// <summary>
        /// True once InitForParamerModification has run. It selects the modification branch of
        /// CreateParameteDataForSelection and stops persistence on close.
        /// </summary>
        private bool _modification;

        /// <summary>
        /// Static, so stored choices outlive a single dialog and are shared by every instance of
        /// this form.
        /// </summary>
        private static Dictionary<string, FormAddParametersPersistance> _selectedParametersPersistance;

        public static Dictionary<string, FormAddParametersPersistance> SelectedParametersPersistance
        {
            get
            {
                if (_selectedParametersPersistance == null)
                {
                    _selectedParametersPersistance = new Dictionary<string, FormAddParametersPersistance>();
                }
                return _selectedParametersPersistance;
            }
        }

        /// <summary>
        /// Restores the stored choices for the current component and must run after the combo boxes
        /// are filled. Otherwise an index is out of range, and the outer catch silently drops that
        /// value and every value after it. Setting comboBoxSelecItem first fires its handler, which
        /// resets type and group or selects the first name. In existing mode, setting comboBoxName
        /// afterwards fires its handler, which overwrites the restored type, group and check boxes
        /// with that parameter's data. The instance flag is restored last, so the stored one wins.
        /// </summary>
        public void GetSelectedParametersSessionValue()
        {
            try
            {
                FormAddParametersPersistance selectedParametersPersistance = null;
                string componentDisplayName = AppDomainUtils.ConfigAppDomain.GetComponentName();
                if (SelectedParametersPersistance.ContainsKey(componentDisplayName))
                {
                    selectedParametersPersistance = SelectedParametersPersistance[componentDisplayName];
                }
                if(selectedParametersPersistance != null)
                {
                    comboBoxSelecItem.SelectedIndex = selectedParametersPersistance.comboBoxSelecItemIndex;
                    comboBoxParameterGroup.SelectedIndex = selectedParametersPersistance.comboBoxParameterGroupIndex;
                    comboBoxParameterType.SelectedIndex = selectedParametersPersistance.comboBoxParameterTypeIndex;
                   
                    // The name index gets its own try because the existing-parameter list can be
                    // shorter than when the index was stored. A failure there still lets the
                    // instance flag be restored.
                    if (selectedParametersPersistance.comboBoxSelecItemIndex == 1)
                    {
                        try
                        {
                            comboBoxName.SelectedIndex = selectedParametersPersistance.comboBoxNameIndex;
                        }
                        catch
                        {
                        }
                    }
                    if (selectedParametersPersistance.comboBoxSelecItemIndex == 0)
                    {
                        textBoxName.Text = selectedParametersPersistance.textBoxNameValue;
                    }
                    checkBoxInstanse.Checked = selectedParametersPersistance.checkBoxInstanseState;
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the component's entry on first use and then fills it. Exceptions are swallowed
        /// so a persistence failure never blocks closing the dialog.
        /// </summary>
        public void SetSelectedParametersSessionValue()
        {
            try
            {
                string componentDisplayName = AppDomainUtils.ConfigAppDomain.GetComponentName();
                if (SelectedParametersPersistance.ContainsKey(componentDisplayName))
                {
                    SetValuesForPersistance(componentDisplayName);
                }
                else
                {
                    SelectedParametersPersistance.Add(componentDisplayName, new FormAddParametersPersistance());
                    SetValuesForPersistance(componentDisplayName);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The name index is stored even while comboBoxName is hidden. The text is updated only
        /// while the text box is visible (new-parameter mode), so a name typed earlier survives a
        /// close made in existing mode.
        /// </summary>
        private void SetValuesForPersistance(string componentName)
        {
            SelectedParametersPersistance[componentName].checkBoxInstanseState = checkBoxInstanse.Checked;
            if(comboBoxName != null && comboBoxName.Items != null)
            {
                try
                {
                    SelectedParametersPersistance[componentName].comboBoxNameIndex = comboBoxName.SelectedIndex;
                }
                catch
                {
                    SelectedParametersPersistance[componentName].comboBoxNameIndex = 0;
                }
            }
            SelectedParametersPersistance[componentName].comboBoxParameterGroupIndex = comboBoxParameterGroup.SelectedIndex;
            SelectedParametersPersistance[componentName].comboBoxParameterTypeIndex = comboBoxParameterType.SelectedIndex;
            SelectedParametersPersistance[componentName].comboBoxSelecItemIndex = comboBoxSelecItem.SelectedIndex;
            if (textBoxName != null && textBoxName.Visible)
            {
                SelectedParametersPersistance[componentName].textBoxNameValue = textBoxName.Text.Trim();
            }
        }

        /// <summary>
        /// Replacing the map after InitForParameterAdd does not refresh comboBoxName, because the
        /// names are copied only once by FillComboBoxName.
        /// </summary>
        public Dictionary<string, List<ParameterData>> ExitingParameters
        {
            get
            {
                return _exitingParameters;
            }
            set
            {
                _exitingParameters = value;
            }
        }

        /// <summary>
        /// After a successful OK in modification mode, this is also null when neither the group nor
        /// the instance flag was changed.
        /// </summary>
        public ParameterData ParameterForCreation
        {
            get
            {
                return _parameterForCreation;
            }
        }

        /// <summary>
        /// While false, comboBoxSelecItem_SelectedIndexChanged does nothing. FillComboBoxSelecItem
        /// clears it while it selects the default entry.
        /// </summary>
        private bool _isLoaded = true;

        /// <summary>
        /// InitializeComponent must come first so the controls exist for localization. The name
        /// combo starts hidden because the default mode types a new name into textBoxName.
        /// </summary>
        public FormAddParameter(Dictionary<string, List<ParameterData>> exitingParameters, Document document)
        {
            InitializeComponent();
            HelpRequested += OpenHelp;
            _document = document;

            Localization.SetControlsText(this);
            _exitingParameters = exitingParameters;

            comboBoxName.Visible = false;

        }

        /// <summary>
        /// The group and type lists are filled before FillComboBoxSelecItem because it selects
        /// defaults by label, which only take effect when those labels are present. The name list
        /// is filled before the stored choices are restored so the stored name index can apply.
        /// </summary>
        internal void InitForParameterAdd()
        {
            FillComboBoxParameterGroup();
            FillComboBoxParameterType();
            FillComboBoxSelecItem();
            FillComboBoxName();

            GetSelectedParametersSessionValue();
        }

        /// <summary>
        /// Locks the name and type and hides the new/existing selector, leaving only the group and
        /// the instance flag editable. A group or type is preselected only if its label exists in
        /// the filled list. The stored parameter is what CreateParameteDataForSelection compares
        /// the edits against.
        /// </summary>
        internal void InitForParamerModification(ParameterData parameterForModification)
        {
            _modification = true;
            textBoxName.Enabled = false;
            labelSelectItem.Visible = false;
            comboBoxSelecItem.Visible = false;
            comboBoxParameterType.Enabled = false;

            FillComboBoxParameterGroup();
            FillComboBoxParameterType();

            if (parameterForModification != null)
            {
                textBoxName.Text = parameterForModification.ParameterName;
                if (comboBoxParameterGroup != null && comboBoxParameterGroup.Items != null && comboBoxParameterGroup.Items.Count > 0 && comboBoxParameterGroup.Items.Contains(parameterForModification.ParameterGroup))
                {
                    comboBoxParameterGroup.SelectedItem = parameterForModification.ParameterGroup;
                }
                if (comboBoxParameterType != null && comboBoxParameterType.Items != null && comboBoxParameterType.Items.Count > 0 && comboBoxParameterType.Items.Contains(parameterForModification.ParameterType))
                {
                    comboBoxParameterType.SelectedItem = parameterForModification.ParameterType;
                }
                _parameterForModification = parameterForModification;
                checkBoxInstanse.Checked = parameterForModification.ParameterIsInstance;
                checkBoxIsShared.Checked = parameterForModification.isShared;
            }
        }

        /// <summary>
        /// The designer sets StartPosition to Manual, so the position set here at the mouse cursor
        /// takes effect. This is skipped in the designer.
        /// </summary>
        private void FormAddParameter_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                MyGUI.SetFormLocationByMouse(this);
            }
        }


        /// <summary>
        /// Setting DialogResult closes the modal dialog. On failure, doNotClose stays true, and
        /// until OK succeeds or Cancel is clicked, a close from the title bar is refused as well.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (CreateParameteDataForSelection())
            {
                doNotClose = false;
                DialogResult = DialogResult.OK;
            }
            else
            {
                doNotClose = true;
            }
        }



        /// <summary>
        /// Clears doNotClose first so that FormClosing lets this close through.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            doNotClose = false;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Index 0 is a new parameter: the text box is shown and the defaults are reset to a Text
        /// type, the IdentityData group and both boxes unchecked. Any other index shows the
        /// existing names and selects the first one, which fires comboBoxName_SelectedIndexChanged
        /// to copy that parameter's settings. With an empty name list nothing is selected.
        /// </summary>
        private void comboBoxSelecItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isLoaded)
            {
                if (comboBoxSelecItem.SelectedItem != null)
                {
                    if (comboBoxSelecItem.SelectedIndex == 0)
                    {
                        textBoxName.Visible = true;
                        comboBoxName.Visible = false;
                        comboBoxParameterType.SelectedItem = LabelUtils.GetLabelForSpec(SpecTypeId.String.Text);
                        comboBoxParameterGroup.SelectedItem = LabelUtils.GetLabelForGroup(GroupTypeId.IdentityData);
                        checkBoxInstanse.Checked = false;
                        checkBoxIsShared.Checked = false;
                    }
                    else
                    {
                        textBoxName.Visible = false;
                        comboBoxName.Visible = true;
                        if (comboBoxName.Items != null && comboBoxName.Items.Count > 0)
                        {
                            comboBoxName.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the type, group, instance flag and shared flag from the first ParameterData
        /// stored for the chosen name. If a label lookup throws, the type falls back to the Text
        /// label and the group to the label of an empty ForgeTypeId.
        /// </summary>
        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxName.SelectedItem != null)
            {
                string itemName = comboBoxName.SelectedItem.ToString();
                if (_exitingParameters != null && _exitingParameters.ContainsKey(itemName) && _exitingParameters[itemName] != null && _exitingParameters[itemName].Count > 0)
                {
                    string parameterType = "";
                    try
                    {
                        parameterType = LabelUtils.GetLabelForSpec(_exitingParameters[itemName][0].BuiltInParameterType);
                    }
                    catch
                    {
                    }
                    if (!string.IsNullOrEmpty(parameterType))
                    {
                        comboBoxParameterType.SelectedItem = parameterType;
                    }
                    else
                    {
                        comboBoxParameterType.SelectedItem = LabelUtils.GetLabelForSpec(SpecTypeId.String.Text);
                    }
                    string parameterGroup = "";
                    try
                    {
                        parameterGroup = LabelUtils.GetLabelForGroup(_exitingParameters[itemName][0].BuiltInParamGroup);
                    }
                    catch
                    {
                    }
                    checkBoxInstanse.Checked = _exitingParameters[itemName][0].ParameterIsInstance;
                    checkBoxIsShared.Checked = _exitingParameters[itemName][0].isShared;
                    if (!string.IsNullOrEmpty(parameterGroup))
                    {
                        comboBoxParameterGroup.SelectedItem = parameterGroup;
                    }
                    else
                    {
                        comboBoxParameterGroup.SelectedItem = LabelUtils.GetLabelForGroup(new ForgeTypeId());
                    }

                }
            }
        }

        /// <summary>
        /// Returns false to keep the dialog open. In add mode both the type and group combo boxes
        /// need a selection, because their labels are used directly as dictionary keys. The name is
        /// the trimmed text or the chosen existing name; an empty name shows a message and clears
        /// the result.
        /// </summary>
        private bool CreateParameteDataForSelection()
        {
            _parameterForCreation = new ParameterData();
            _parameterForCreation.parameterState = new ParamInfoForModifyState();
            if (!_modification)
            {
                _parameterForCreation.parameterState.newParameter = true;
                _parameterForCreation.parameterState.parameterStatus = ActionStatus.Ok;
                _parameterForCreation.ParameterName = textBoxName.Visible ? textBoxName.Text.Trim() : comboBoxName.SelectedItem?.ToString();
                if (string.IsNullOrEmpty(_parameterForCreation.ParameterName))
                {
                    MessageBox.Show(Localization.GetString("messageEnterParameterName"), CurrentComponent.Component.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    _parameterForCreation = null;
                    return false;
                }
                _parameterForCreation.BuiltInParam = BuiltInParameter.INVALID;
                _parameterForCreation.BuiltInParameterType = _parameterTypes[comboBoxParameterType.SelectedItem.ToString()];
                _parameterForCreation.ParameterType = comboBoxParameterType.SelectedItem.ToString();
                _parameterForCreation.BuiltInParamGroup = _standartGroupeNames[comboBoxParameterGroup.SelectedItem.ToString()];
                _parameterForCreation.ParameterValue = "";
                _parameterForCreation.DisplayUnitTypeParameter = null;

                // The helper fills the unit type, display units and storage type through ref. Its
                // false return aborts the creation. The unit type, starting at Custom, later
                // decides whether a units label is attached.
                ForgeTypeId oldUnitUyps = SpecTypeId.Custom;
                ForgeTypeId displayUnits = _parameterForCreation.DisplayUnitTypeParameter;
                StorageType storageType = _parameterForCreation.BuiltInStorageType;
                if (!CommonFunctions.CommonFunctions.GetUnitTypeAndDisplayUnitTypeForParameterType(_document, _parameterForCreation.BuiltInParameterType, ref oldUnitUyps, ref displayUnits, ref storageType, _parameterForCreation.ParameterName))
                {
                    _parameterForCreation = null;
                    return false;
                };
                _parameterForCreation.DisplayUnitTypeParameter = displayUnits;
                _parameterForCreation.BuiltInStorageType = storageType;
                // Storage is derived from the spec only when the helper left it as None. Text and
                // URL map to String, and Number maps to Double. Yes/No maps to Integer with a
                // default of 1 shown as "True". Material and family types map to ElementId, and
                // any other spec stays None.
                if (_parameterForCreation.BuiltInStorageType == StorageType.None)
                {
                    if (_parameterForCreation.BuiltInParameterType == SpecTypeId.String.Text ||
                        _parameterForCreation.BuiltInParameterType == SpecTypeId.String.Url)
                    {
                        _parameterForCreation.BuiltInStorageType = StorageType.String;
                    }
                    else if (_parameterForCreation.BuiltInParameterType == SpecTypeId.Number)
                    {
                        _parameterForCreation.BuiltInStorageType = StorageType.Double;
                    }
                    else if (_parameterForCreation.BuiltInParameterType == SpecTypeId.Boolean.YesNo)
                    {
                        _parameterForCreation.BuiltInStorageType = StorageType.Integer;
                        _parameterForCreation.BuiltInParameterType = SpecTypeId.Boolean.YesNo;
                        _parameterForCreation.ParameterApiValue = 1;
                        _parameterForCreation.ParameterValue = "True";
                    }
                    else if (_parameterForCreation.BuiltInParameterType == SpecTypeId.Reference.Material || MyUnit.IsFamilyTypeForgeId(_parameterForCreation.BuiltInParameterType))
                    {
                        _parameterForCreation.BuiltInStorageType = StorageType.ElementId;
                    }
                    else if (_parameterForCreation.BuiltInParameterType == SpecTypeId.Boolean.YesNo)
                    {
                        _parameterForCreation.BuiltInStorageType = StorageType.Integer;
                    }
                }
                // ParameterIsDouble is set only for Double storage; otherwise it keeps the
                // ParameterData default.
                if (_parameterForCreation.BuiltInStorageType != StorageType.None)
                {
                    if (_parameterForCreation.BuiltInStorageType == StorageType.Double)
                    {
                        _parameterForCreation.ParameterIsDouble = true;
                    }
                }
                _parameterForCreation.ParameterIsInstance = checkBoxInstanse.Checked;
                // A units label is attached only when the helper reported a valid unit type. A
                // failed label lookup leaves ParameterUnits unset without failing the creation.
                if (MyUnit.IsValidUnitType(oldUnitUyps))
                {
                    try
                    {
                        _parameterForCreation.ParameterUnits = LabelUtils.GetLabelForUnit(_parameterForCreation.DisplayUnitTypeParameter);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    _parameterForCreation.ParameterGroup = LabelUtils.GetLabelForGroup(_parameterForCreation.BuiltInParamGroup);
                }
                catch
                {
                }
                return true;
            }
            else
            {
                // A change here means either the instance flag or the group differs from the
                // parameter being modified. The new group is passed with the unchanged spec type
                // to CreateTMPSharedParameterForCheck. The result then carries only the group, its
                // label and the instance flag; the other fields keep their ParameterData defaults.
                if (_parameterForModification.ParameterIsInstance != checkBoxInstanse.Checked || _parameterForModification.BuiltInParamGroup != _standartGroupeNames[comboBoxParameterGroup.SelectedItem.ToString()])
                {
                    if (CommonFunctions.CommonFunctions.CreateTMPSharedParameterForCheck(_document, _parameterForModification.BuiltInParameterType, _standartGroupeNames[comboBoxParameterGroup.SelectedItem.ToString()]))
                    {
                        _parameterForCreation.BuiltInParamGroup = _standartGroupeNames[comboBoxParameterGroup.SelectedItem.ToString()];
                        _parameterForCreation.ParameterIsInstance = checkBoxInstanse.Checked;
                        try
                        {
                            _parameterForCreation.ParameterGroup = LabelUtils.GetLabelForGroup(_parameterForCreation.BuiltInParamGroup);
                        }
                        catch
                        {
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // When nothing changed, the dialog still closes with OK, but the caller
                    // receives a null ParameterForCreation.
                    _parameterForCreation = null;
                    return true;
                }
            }
        }

        /// <summary>
        /// Entry 0 is "new" and entry 1 is "existing". The index checks in the selection handler
        /// and in the restore step depend on this order.
        /// </summary>
        private void FillComboBoxSelecItem()
        {
            comboBoxSelecItem.Items.Add(Localization.GetString("comboBoxItemNewParameter"));
            comboBoxSelecItem.Items.Add(Localization.GetString("comboBoxItemExistingParameter"));
            _isLoaded = false;
            comboBoxSelecItem.SelectedIndex = 0;
            comboBoxParameterType.SelectedItem = LabelUtils.GetLabelForSpec(SpecTypeId.String.Text);
            comboBoxParameterGroup.SelectedItem = LabelUtils.GetLabelForGroup(GroupTypeId.IdentityData);
            _isLoaded = true;
        }
        /// <summary>
        /// Names are added in the dictionary's enumeration order. A stored name index therefore
        /// points to a different name, or out of range, if the map changes between dialogs.
        /// </summary>
        private void FillComboBoxName()
        {
            if (_exitingParameters != null)
            {
                foreach (var item in _exitingParameters)
                {
                    comboBoxName.Items.Add(item.Key);
                }
            }
        }

        /// <summary>
        /// The combo items are the dictionary keys, so every entry can be mapped back to a spec id
        /// in CreateParameteDataForSelection.
        /// </summary>
        private void FillComboBoxParameterType()
        {
            _parameterTypes = HelperUtilities.UnitTypeEnumerator.GetParameterTypesDictionary();
            if (_parameterTypes != null)
            {
                foreach (var item in _parameterTypes)
                {
                    comboBoxParameterType.Items.Add(item.Key);
                }
            }
        }

        /// <summary>
        /// The dictionary is kept in _standartGroupeNames so that the group label chosen by the
        /// user can be turned back into a group id.
        /// </summary>
        private void FillComboBoxParameterGroup()
        {
            _standartGroupeNames = ParameterUtilsAc.GetStandartGroupes();
            if (_standartGroupeNames != null)
            {
                foreach (var item in _standartGroupeNames)
                {
                    comboBoxParameterGroup.Items.Add(item.Key);
                }
            }
        }

        /// <summary>
        /// Wired to HelpRequested in the constructor, so pressing F1 on the form lands here.
        /// </summary>
        public void OpenHelp(object sender, HelpEventArgs hlpevent)
        {
            AppDomainUtils.ConfigAppDomain.ShowHelp();
        }

        /// <summary>
        /// Set only by the OK and Cancel handlers and read by FormClosing to decide whether to
        /// cancel the close.
        /// </summary>
        private bool doNotClose;
        private void FormAddParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (doNotClose)
            {
                e.Cancel = true;
            }
            // Runs on every close attempt of the add dialog, including Cancel and closes that are
            // being cancelled, so its last visible state is always stored. The modification
            // dialog stores nothing, so it never overwrites the add dialog's choices.
            if (!_modification)
                SetSelectedParametersSessionValue();
        }

        /// <summary>
        /// Set by InitForParamerModification and read only in the modification branch of
        /// CreateParameteDataForSelection.
        /// </summary>
        ParameterData _parameterForModification;
    }
}
