namespace FenviRex.Revit.SmartBrowser.ModifyManager
{
    partial class FormAddParameter
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxSelecItem = new System.Windows.Forms.ComboBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.comboBoxParameterType = new System.Windows.Forms.ComboBox();
            this.comboBoxParameterGroup = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelName = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelInfo = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxIsShared = new System.Windows.Forms.CheckBox();
            this.checkBoxInstanse = new System.Windows.Forms.CheckBox();
            this.labelParameterType = new System.Windows.Forms.Label();
            this.labelSelectItem = new System.Windows.Forms.Label();
            this.labelParameterGroup = new System.Windows.Forms.Label();
            this.labelParameterName = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanelSuper = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelName.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelSuper.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxSelecItem
            // 
            this.comboBoxSelecItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxSelecItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelecItem.FormattingEnabled = true;
            this.comboBoxSelecItem.Location = new System.Drawing.Point(3, 16);
            this.comboBoxSelecItem.Name = "comboBoxSelecItem";
            this.comboBoxSelecItem.Size = new System.Drawing.Size(241, 21);
            this.comboBoxSelecItem.TabIndex = 0;
            this.comboBoxSelecItem.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelecItem_SelectedIndexChanged);
            // 
            // textBoxName
            // 
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxName.Location = new System.Drawing.Point(3, 3);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(114, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // comboBoxName
            // 
            this.comboBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(123, 3);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(116, 21);
            this.comboBoxName.TabIndex = 2;
            this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
            // 
            // comboBoxParameterType
            // 
            this.comboBoxParameterType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxParameterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParameterType.FormattingEnabled = true;
            this.comboBoxParameterType.Location = new System.Drawing.Point(3, 154);
            this.comboBoxParameterType.Name = "comboBoxParameterType";
            this.comboBoxParameterType.Size = new System.Drawing.Size(241, 21);
            this.comboBoxParameterType.TabIndex = 3;
            // 
            // comboBoxParameterGroup
            // 
            this.comboBoxParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxParameterGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParameterGroup.FormattingEnabled = true;
            this.comboBoxParameterGroup.Location = new System.Drawing.Point(3, 110);
            this.comboBoxParameterGroup.Name = "comboBoxParameterGroup";
            this.comboBoxParameterGroup.Size = new System.Drawing.Size(241, 21);
            this.comboBoxParameterGroup.TabIndex = 4;
            // 
            // tableLayoutPanelName
            // 
            this.tableLayoutPanelName.AutoSize = true;
            this.tableLayoutPanelName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelName.ColumnCount = 2;
            this.tableLayoutPanelName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelName.Controls.Add(this.textBoxName, 0, 0);
            this.tableLayoutPanelName.Controls.Add(this.comboBoxName, 1, 0);
            this.tableLayoutPanelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelName.Location = new System.Drawing.Point(3, 60);
            this.tableLayoutPanelName.Name = "tableLayoutPanelName";
            this.tableLayoutPanelName.RowCount = 1;
            this.tableLayoutPanelName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelName.Size = new System.Drawing.Size(241, 27);
            this.tableLayoutPanelName.TabIndex = 5;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelInfo, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxParameterType, 0, 7);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxParameterGroup, 0, 5);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelName, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.comboBoxSelecItem, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelParameterType, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.labelSelectItem, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelParameterGroup, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.labelParameterName, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanel1, 0, 9);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(9, 9);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 10;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(247, 245);
            this.tableLayoutPanelMain.TabIndex = 7;
            // 
            // tableLayoutPanelInfo
            // 
            this.tableLayoutPanelInfo.AutoSize = true;
            this.tableLayoutPanelInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelInfo.ColumnCount = 2;
            this.tableLayoutPanelInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelInfo.Controls.Add(this.checkBoxIsShared, 1, 0);
            this.tableLayoutPanelInfo.Controls.Add(this.checkBoxInstanse, 0, 0);
            this.tableLayoutPanelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelInfo.Location = new System.Drawing.Point(3, 181);
            this.tableLayoutPanelInfo.Name = "tableLayoutPanelInfo";
            this.tableLayoutPanelInfo.RowCount = 1;
            this.tableLayoutPanelInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInfo.Size = new System.Drawing.Size(241, 29);
            this.tableLayoutPanelInfo.TabIndex = 10;
            // 
            // checkBoxIsShared
            // 
            this.checkBoxIsShared.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.checkBoxIsShared.AutoSize = true;
            this.checkBoxIsShared.Enabled = false;
            this.checkBoxIsShared.Location = new System.Drawing.Point(167, 6);
            this.checkBoxIsShared.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxIsShared.Name = "checkBoxIsShared";
            this.checkBoxIsShared.Size = new System.Drawing.Size(71, 17);
            this.checkBoxIsShared.TabIndex = 9;
            this.checkBoxIsShared.Text = "Is Shared";
            this.checkBoxIsShared.UseVisualStyleBackColor = true;
            // 
            // checkBoxInstanse
            // 
            this.checkBoxInstanse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxInstanse.AutoSize = true;
            this.checkBoxInstanse.Location = new System.Drawing.Point(3, 6);
            this.checkBoxInstanse.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.checkBoxInstanse.Name = "checkBoxInstanse";
            this.checkBoxInstanse.Size = new System.Drawing.Size(114, 17);
            this.checkBoxInstanse.TabIndex = 12;
            this.checkBoxInstanse.Text = "Instance Parameter";
            this.checkBoxInstanse.UseVisualStyleBackColor = true;
            // 
            // labelParameterType
            // 
            this.labelParameterType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParameterType.AutoSize = true;
            this.labelParameterType.Location = new System.Drawing.Point(3, 138);
            this.labelParameterType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.labelParameterType.Name = "labelParameterType";
            this.labelParameterType.Size = new System.Drawing.Size(82, 13);
            this.labelParameterType.TabIndex = 11;
            this.labelParameterType.Text = "Parameter Type";
            // 
            // labelSelectItem
            // 
            this.labelSelectItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSelectItem.AutoSize = true;
            this.labelSelectItem.Location = new System.Drawing.Point(3, 0);
            this.labelSelectItem.Name = "labelSelectItem";
            this.labelSelectItem.Size = new System.Drawing.Size(60, 13);
            this.labelSelectItem.TabIndex = 8;
            this.labelSelectItem.Text = "Select Item";
            // 
            // labelParameterGroup
            // 
            this.labelParameterGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParameterGroup.AutoSize = true;
            this.labelParameterGroup.Location = new System.Drawing.Point(3, 94);
            this.labelParameterGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.labelParameterGroup.Name = "labelParameterGroup";
            this.labelParameterGroup.Size = new System.Drawing.Size(87, 13);
            this.labelParameterGroup.TabIndex = 10;
            this.labelParameterGroup.Text = "Parameter Group";
            // 
            // labelParameterName
            // 
            this.labelParameterName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelParameterName.AutoSize = true;
            this.labelParameterName.Location = new System.Drawing.Point(3, 44);
            this.labelParameterName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.labelParameterName.Name = "labelParameterName";
            this.labelParameterName.Size = new System.Drawing.Size(86, 13);
            this.labelParameterName.TabIndex = 9;
            this.labelParameterName.Text = "Parameter Name";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(72, 216);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(172, 29);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoSize = true;
            this.buttonOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOk.Location = new System.Drawing.Point(3, 3);
            this.buttonOk.MinimumSize = new System.Drawing.Size(80, 23);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCancel.Location = new System.Drawing.Point(89, 3);
            this.buttonCancel.MinimumSize = new System.Drawing.Size(80, 23);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tableLayoutPanelSuper
            // 
            this.tableLayoutPanelSuper.AutoSize = true;
            this.tableLayoutPanelSuper.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelSuper.ColumnCount = 1;
            this.tableLayoutPanelSuper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSuper.Controls.Add(this.tableLayoutPanelMain, 0, 0);
            this.tableLayoutPanelSuper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSuper.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSuper.Name = "tableLayoutPanelSuper";
            this.tableLayoutPanelSuper.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanelSuper.RowCount = 1;
            this.tableLayoutPanelSuper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSuper.Size = new System.Drawing.Size(265, 263);
            this.tableLayoutPanelSuper.TabIndex = 8;
            // 
            // FormAddParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(265, 263);
            this.Controls.Add(this.tableLayoutPanelSuper);
            this.Location = new System.Drawing.Point(100, 100);
            this.Name = "FormAddParameter";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormAddParameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddParameter_FormClosing);
            this.Load += new System.EventHandler(this.FormAddParameter_Load);
            this.tableLayoutPanelName.ResumeLayout(false);
            this.tableLayoutPanelName.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelInfo.ResumeLayout(false);
            this.tableLayoutPanelInfo.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanelSuper.ResumeLayout(false);
            this.tableLayoutPanelSuper.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.ComboBox comboBoxSelecItem;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.ComboBox comboBoxParameterType;
        private System.Windows.Forms.ComboBox comboBoxParameterGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Label labelParameterType;
        private System.Windows.Forms.Label labelSelectItem;
        private System.Windows.Forms.Label labelParameterGroup;
        private System.Windows.Forms.Label labelParameterName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSuper;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxInstanse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInfo;
        private System.Windows.Forms.CheckBox checkBoxIsShared;
    }
}
