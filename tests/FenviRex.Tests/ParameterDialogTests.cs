/*
 * Drives FormAddParameter as a user would. Each dialog is shown modally while a timer on the same
 * thread fills its controls, found by name, and clicks OK or Cancel; the test then checks
 * ParameterForCreation or the controls. Existing holds what the dialog offers under Existing
 * parameter: one Material entry and two Width entries of different specs, so the first Width
 * decides what gets filled in. Choices are saved per component name set through ConfigAppDomain.
 * Each test uses its own name so no test sees another's saved choices, and the persistence test
 * shows that a second name does not see the first one's.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using FenviRex.Revit.SmartBrowser.ModifyManager;
using FenviRex.SmartBrowser.Models.FamilyLibrary;
using FenviRex.Utilities.AppDomainUtils;
using Xunit;

namespace FenviRex.Tests
{
    public class ParameterDialogTests
    {
        private static readonly Dictionary<string, List<ParameterData>> Existing = new Dictionary<string, List<ParameterData>>
        {
            { "Material", new List<ParameterData> { new ParameterData { ParameterName = "Material", BuiltInParameterType = SpecTypeId.Reference.Material, BuiltInParamGroup = GroupTypeId.IdentityData } } },
            { "Width", new List<ParameterData>
                {
                    new ParameterData { ParameterName = "Width", BuiltInParameterType = SpecTypeId.Length, BuiltInParamGroup = GroupTypeId.Geometry, ParameterIsInstance = true, isShared = true },
                    new ParameterData { ParameterName = "Width", BuiltInParameterType = SpecTypeId.String.Text, BuiltInParamGroup = GroupTypeId.IdentityData },
                }
            },
        };

        /// <summary>
        /// Find searches nested controls too; Single throws unless exactly one control has that
        /// name, so a renamed control fails the test at once.
        /// </summary>
        private static T Get<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// The component is set before the form is built because the form already shows the saved
        /// choices right after InitForParameterAdd, before it is shown, as the persistence test
        /// checks.
        /// </summary>
        private static FormAddParameter NewDialog(string component)
        {
            ConfigAppDomain.SetComponentName(component);
            var form = new FormAddParameter(Existing, new Document());
            form.InitForParameterAdd();
            return form;
        }

        /// <summary>Shows the dialog modally and runs the steps inside it, as a user would; Cancel ends a dialog they leave open.</summary>
        private static DialogResult Show(FormAddParameter form, Action steps)
        {
            Exception error = null;
            // A Windows Forms timer ticks on this thread's message loop, which ShowDialog runs, so
            // the steps run while the dialog is open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Stopped first so the steps run once, even when they open a message box whose
                // modal loop would let this timer tick again.
                timer.Stop();
                // Failed Asserts and other exceptions are caught and not let out into the dialog's
                // message loop; they are rethrown after ShowDialog returns.
                try { steps(); }
                catch (Exception ex) { error = ex; }
                // Cancel closes a dialog the steps left open, for example after validation refused
                // OK, so ShowDialog returns.
                if (form.DialogResult == DialogResult.None) Get<Button>(form, "buttonCancel").PerformClick();
            };
            timer.Start();
            DialogResult result = form.ShowDialog();
            timer.Dispose();
            // Rethrown as an xUnit failure carrying the original's full text and stack.
            if (error != null) throw new Xunit.Sdk.XunitException(error.ToString());
            return result;
        }

        private static void Fill(Form form, string name, string type, string group, bool instance)
        {
            Get<TextBox>(form, "textBoxName").Text = name;
            Get<ComboBox>(form, "comboBoxParameterType").SelectedItem = type;
            Get<ComboBox>(form, "comboBoxParameterGroup").SelectedItem = group;
            Get<CheckBox>(form, "checkBoxInstanse").Checked = instance;
        }

        /// <summary>
        /// Each row gives the type label, the expected storage type and the expected
        /// ParameterApiValue; only Yes/No has a value, 1.
        /// </summary>
        [Theory]
        [InlineData("Text", StorageType.String, null)]
        [InlineData("Number", StorageType.Double, null)]
        [InlineData("Yes/No", StorageType.Integer, 1)]
        [InlineData("Material", StorageType.ElementId, null)]
        public void ANewParameterCarriesNameSpecGroupStorageAndInstanceFlag(string type, StorageType storage, int? apiValue)
        {
            var form = NewDialog("add-new");
            Assert.Equal("Add Parameter", form.Text);
            // New parameter is the first item and the mode these tests start in.
            Assert.Equal(new[] { "New parameter", "Existing parameter" }, Get<ComboBox>(form, "comboBoxSelecItem").Items.Cast<string>());

            Assert.Equal(DialogResult.OK, Show(form, () =>
            {
                // The spaces around the name are trimmed away to Depth; the group label Dimensions
                // maps to GroupTypeId.Geometry.
                Fill(form, " Depth ", type, "Dimensions", true);
                Get<Button>(form, "buttonOk").PerformClick();
            }));

            ParameterData p = form.ParameterForCreation;
            Assert.Equal("Depth", p.ParameterName);
            Assert.Equal(type, p.ParameterType);
            // The stored spec reads back as the same label, so the label and the spec agree.
            Assert.Equal(type, LabelUtils.GetLabelForSpec(p.BuiltInParameterType));
            Assert.Equal(GroupTypeId.Geometry, p.BuiltInParamGroup);
            Assert.Equal("Dimensions", p.ParameterGroup);
            Assert.Equal(storage, p.BuiltInStorageType);
            // Only the Number row stores a double.
            Assert.Equal(storage == StorageType.Double, p.ParameterIsDouble);
            Assert.Equal(apiValue, p.ParameterApiValue);
            Assert.True(p.ParameterIsInstance);
            // A new parameter is no built-in one, so BuiltInParam stays INVALID.
            Assert.Equal(BuiltInParameter.INVALID, p.BuiltInParam);
            Assert.True(p.parameterState.newParameter);
        }

        [Fact]
        public void AMeasurableParameterTakesTheDocumentsDisplayUnit()
        {
            var form = NewDialog("add-length");
            Show(form, () =>
            {
                Fill(form, "Depth", "Length", "Other", false);
                Get<Button>(form, "buttonOk").PerformClick();
            });

            ParameterData p = form.ParameterForCreation;
            Assert.Equal(StorageType.Double, p.BuiltInStorageType);
            Assert.True(p.ParameterIsDouble);
            // The dialog was given another new Document; the test counts on every new stub
            // Document having the same length format, which reads as Millimeters.
            Assert.Equal(new Document().GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId(), p.DisplayUnitTypeParameter);
            Assert.Equal("Millimeters", p.ParameterUnits);
            // The group label Other maps to an empty group id.
            Assert.True(p.BuiltInParamGroup.Empty());
            // Instance was left unchecked in Fill.
            Assert.False(p.ParameterIsInstance);
        }

        [Fact]
        public void AnEmptyNameAsksForOneAndKeepsTheDialogOpen()
        {
            // The message box title comes from this display name, as the expected entry shows.
            ConfigAppDomain.SetComponentDisplayName("FenviRex Smart Browser");
            var form = NewDialog("add-empty");
            var messages = new List<string>();
            bool openAfterOk = false;
            DialogResult result = Show(form, () =>
            {
                // Closes the message box from inside its own modal loop and keeps what it said.
                var closer = new Timer { Interval = 50 };
                // PerformClick below blocks inside the message box's modal loop; this timer's
                // ticks run there, record the box and close it, which lets PerformClick return.
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        // msgbox_text is Mono's private field; where it is missing, GetField gives
                        // null and only the title is kept.
                        messages.Add(box.Text + "|" + box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box));
                        box.Close();
                    }
                };
                closer.Start();
                // A name of only spaces counts as empty, like the trimmed name in the first test.
                Get<TextBox>(form, "textBoxName").Text = "  ";
                Get<Button>(form, "buttonOk").PerformClick();
                closer.Dispose();
                form.Close();
                openAfterOk = form.Visible && form.DialogResult == DialogResult.None;
            });

            // Exactly one message, title and text joined by a bar.
            Assert.Equal(new[] { "FenviRex Smart Browser|Please enter a parameter name." }, messages);
            Assert.True(openAfterOk);
            Assert.Equal(DialogResult.Cancel, result);
            // Nothing is created when the name is missing.
            Assert.Null(form.ParameterForCreation);
        }

        [Fact]
        public void TheExistingItemFillsTheDialogFromTheFirstParameterOfThatName()
        {
            var form = NewDialog("add-existing");
            Show(form, () =>
            {
                // Index 1 is Existing parameter: the name text box hides and the name combo is
                // used instead.
                Get<ComboBox>(form, "comboBoxSelecItem").SelectedIndex = 1;
                Assert.False(Get<TextBox>(form, "textBoxName").Visible);
                // Two Width entries exist; the values checked below are the first one's: Length,
                // Geometry shown as Dimensions, instance and shared.
                Get<ComboBox>(form, "comboBoxName").SelectedItem = "Width";
                Assert.Equal("Length", Get<ComboBox>(form, "comboBoxParameterType").SelectedItem);
                Assert.Equal("Dimensions", Get<ComboBox>(form, "comboBoxParameterGroup").SelectedItem);
                Assert.True(Get<CheckBox>(form, "checkBoxInstanse").Checked);
                Assert.True(Get<CheckBox>(form, "checkBoxIsShared").Checked);
                Get<Button>(form, "buttonOk").PerformClick();
            });

            Assert.Equal("Width", form.ParameterForCreation.ParameterName);
            // The spec is that of the first Width, not the Text one.
            Assert.Equal(SpecTypeId.Length, form.ParameterForCreation.BuiltInParameterType);
        }

        /// <summary>
        /// Opens the dialog in modification mode for parameter, sets only the group and the
        /// instance flag, clicks OK and hands back the form for its state.
        /// </summary>
        private static FormAddParameter Modify(ParameterData parameter, string group, bool instance, out DialogResult result)
        {
            var form = new FormAddParameter(Existing, new Document());
            form.InitForParamerModification(parameter);
            result = Show(form, () =>
            {
                Get<ComboBox>(form, "comboBoxParameterGroup").SelectedItem = group;
                Get<CheckBox>(form, "checkBoxInstanse").Checked = instance;
                Get<Button>(form, "buttonOk").PerformClick();
            });
            return form;
        }

        [Fact]
        public void ModifyingChangesOnlyGroupAndInstanceAfterCheckingTheGroup()
        {
            var text = new ParameterData { ParameterName = "Note", ParameterType = "Text", ParameterGroup = "Identity Data", BuiltInParameterType = SpecTypeId.String.Text, BuiltInParamGroup = GroupTypeId.IdentityData };

            // The group is unchanged and instance is unchecked: OK closes the dialog, but
            // ParameterForCreation stays null.
            var form = Modify(text, "Identity Data", false, out DialogResult result);
            Assert.Equal(DialogResult.OK, result);
            Assert.Null(form.ParameterForCreation);
            // The type cannot be changed in this mode; the combo only shows it.
            Assert.False(Get<ComboBox>(form, "comboBoxParameterType").Enabled);
            Assert.Equal("Text", Get<ComboBox>(form, "comboBoxParameterType").SelectedItem);

            // A new group with instance on: the result carries these two and leaves the name null.
            form = Modify(text, "Dimensions", true, out result);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(GroupTypeId.Geometry, form.ParameterForCreation.BuiltInParamGroup);
            Assert.Equal("Dimensions", form.ParameterForCreation.ParameterGroup);
            Assert.True(form.ParameterForCreation.ParameterIsInstance);
            Assert.Null(form.ParameterForCreation.ParameterName);

            // A parameter whose type is no spec fails the group check: the dialog stays open.
            var unknown = new ParameterData { ParameterName = "Odd", ParameterType = "Odd", ParameterGroup = "Identity Data", BuiltInParameterType = new ForgeTypeId("odd"), BuiltInParamGroup = GroupTypeId.IdentityData };
            Modify(unknown, "Dimensions", false, out result);
            // Cancel comes from Show's fallback after OK failed to close the dialog.
            Assert.Equal(DialogResult.Cancel, result);
        }

        [Fact]
        public void F1OpensTheHelpPage()
        {
            // The help address is a script here, which the launcher runs as the browser would open the page.
            string opened = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string page = opened + ".sh";
            // The script creates the marker file, so the file's existence proves the help page was
            // launched.
            File.WriteAllText(page, "#!/bin/sh\ntouch '" + opened + "'\n");
            // Made executable so the launcher can run it directly.
            Process.Start("chmod", "+x " + page).WaitForExit();
            // The setting the form reads for its help address, under its name as it stands.
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsRALTEFEN.HelpURL", page);
            try
            {
                var form = new FormAddParameter(Existing, new Document());
                // OnHelpRequested is protected on Control, so it is invoked by reflection; this is
                // what pressing F1 raises.
                typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new HelpEventArgs(System.Drawing.Point.Empty) });
                // The launch is asynchronous: the loop polls up to 300 times every 100 ms, about
                // 30 seconds, for the marker.
                for (int i = 0; i < 300 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
                Assert.True(File.Exists(opened));
            }
            finally
            {
                // File.Delete does not throw for a missing file, so cleanup also works when the
                // page never ran.
                File.Delete(page);
                File.Delete(opened);
            }
        }

        [Fact]
        public void ChoicesComeBackForTheSameComponentOnly()
        {
            var form = NewDialog("persist-a");
            // The choices are expected back even though this dialog is cancelled.
            Show(form, () =>
            {
                Fill(form, "Depth", "Number", "Dimensions", true);
                Get<Button>(form, "buttonCancel").PerformClick();
            });

            form = NewDialog("persist-a");
            // The untrimmed text box, type, group and instance all come back from the cancelled
            // dialog.
            Assert.Equal("Depth", Get<TextBox>(form, "textBoxName").Text);
            Assert.Equal("Number", Get<ComboBox>(form, "comboBoxParameterType").SelectedItem);
            Assert.Equal("Dimensions", Get<ComboBox>(form, "comboBoxParameterGroup").SelectedItem);
            Assert.True(Get<CheckBox>(form, "checkBoxInstanse").Checked);
            Show(form, () =>
            {
                Get<ComboBox>(form, "comboBoxSelecItem").SelectedIndex = 1;
                // The second name, Width, as the next dialog's check shows.
                Get<ComboBox>(form, "comboBoxName").SelectedIndex = 1;
                Get<Button>(form, "buttonCancel").PerformClick();
            });

            form = NewDialog("persist-a");
            Assert.Equal(1, Get<ComboBox>(form, "comboBoxSelecItem").SelectedIndex);
            Assert.Equal("Width", Get<ComboBox>(form, "comboBoxName").SelectedItem);
            // The Existing mode and Width return, and the type comes from the first Width entry.
            Assert.Equal("Length", Get<ComboBox>(form, "comboBoxParameterType").SelectedItem);

            // Another component sees none of persist-a's choices: an empty name, Text and Identity
            // Data.
            form = NewDialog("persist-b");
            Assert.Equal("", Get<TextBox>(form, "textBoxName").Text);
            Assert.Equal("Text", Get<ComboBox>(form, "comboBoxParameterType").SelectedItem);
            Assert.Equal("Identity Data", Get<ComboBox>(form, "comboBoxParameterGroup").SelectedItem);
        }
    }
}
