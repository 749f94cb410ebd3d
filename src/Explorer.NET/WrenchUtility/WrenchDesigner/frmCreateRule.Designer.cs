namespace WrenchUtility {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Windows.Forms.Design", "15.0.0.0")]
    partial class frmCreateRule : global::System.Windows.Forms.Form {
        private global::System.Windows.Forms.Panel panel1;
        private global::System.Windows.Forms.Panel panel2;
        private global::DevExpress.XtraGrid.GridControl grdRules;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gvRules;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView17;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView18;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView19;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView20;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView21;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView22;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView23;
        private global::System.Windows.Forms.Button btnRemoveProperty;
        private global::System.Windows.Forms.Button btnAddProperty;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcPropery;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcOperator;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiOperator;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcValue;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcAppendBy;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiAppendBy;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcOperationID;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcIsCustom;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcFIELD_NAME;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcTableAlias;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcFIELD_TYPE;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcInternalVal;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcEDITOR_TYPE;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcFIELD_ID;
        private global::System.Windows.Forms.Panel panel3;
        private global::System.Windows.Forms.Panel panel4;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcInternalFieldName;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcGroup;
        private global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiGroup;
        private global::System.Windows.Forms.TextBox txtQuery;
        private global::System.Windows.Forms.Label label1;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcSLNO;
        private global::System.Windows.Forms.Button btnSaveRule;
        private global::System.Windows.Forms.Panel panel8;
        private global::System.Windows.Forms.Panel panel7;
        private global::System.Windows.Forms.Panel panel6;
        private global::System.Windows.Forms.Panel panel5;
        private global::System.Windows.Forms.Button btnMovUp;
        private global::System.Windows.Forms.Button btnMoveDown;
        private global::System.Windows.Forms.Button btnCancel;
        private global::System.Windows.Forms.Button btnGenerateScript;
        private global::DevExpress.XtraGrid.Columns.GridColumn gcObject;
        private global::System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Windows.Forms.Design", "14.0.0.0")]
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmCreateRule));
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.btnCancel = new global::System.Windows.Forms.Button();
            this.btnSaveRule = new global::System.Windows.Forms.Button();
            this.btnRemoveProperty = new global::System.Windows.Forms.Button();
            this.btnAddProperty = new global::System.Windows.Forms.Button();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.panel8 = new global::System.Windows.Forms.Panel();
            this.txtQuery = new global::System.Windows.Forms.TextBox();
            this.panel7 = new global::System.Windows.Forms.Panel();
            this.btnGenerateScript = new global::System.Windows.Forms.Button();
            this.panel6 = new global::System.Windows.Forms.Panel();
            this.btnMovUp = new global::System.Windows.Forms.Button();
            this.btnMoveDown = new global::System.Windows.Forms.Button();
            this.panel5 = new global::System.Windows.Forms.Panel();
            this.label1 = new global::System.Windows.Forms.Label();
            this.grdRules = new global::DevExpress.XtraGrid.GridControl();
            this.gvRules = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGroup = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiGroup = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcPropery = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOperator = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiOperator = new global::DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcValue = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAppendBy = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiAppendBy = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcOperationID = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsCustom = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFIELD_NAME = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTableAlias = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFIELD_TYPE = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInternalVal = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEDITOR_TYPE = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFIELD_ID = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcInternalFieldName = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSLNO = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridView17 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView18 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView19 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView20 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView21 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView22 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView23 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel3 = new global::System.Windows.Forms.Panel();
            this.panel4 = new global::System.Windows.Forms.Panel();
            this.gcObject = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.grdRules)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvRules)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rpiGroup)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rpiOperator)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView17)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView18)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView19)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView20)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView21)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView22)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView23)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSaveRule);
            this.panel1.Controls.Add(this.btnRemoveProperty);
            this.panel1.Controls.Add(this.btnAddProperty);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new global::System.Drawing.Point(0, 592);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(904, 38);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new global::System.Drawing.Point(811, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(89, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveRule
            // 
            this.btnSaveRule.Location = new global::System.Drawing.Point(731, 3);
            this.btnSaveRule.Name = "btnSaveRule";
            this.btnSaveRule.Size = new global::System.Drawing.Size(83, 25);
            this.btnSaveRule.TabIndex = 2;
            this.btnSaveRule.Text = "Save Rule";
            this.btnSaveRule.UseVisualStyleBackColor = true;
            // 
            // btnRemoveProperty
            // 
            this.btnRemoveProperty.Location = new global::System.Drawing.Point(627, 3);
            this.btnRemoveProperty.Name = "btnRemoveProperty";
            this.btnRemoveProperty.Size = new global::System.Drawing.Size(100, 26);
            this.btnRemoveProperty.TabIndex = 1;
            this.btnRemoveProperty.Text = "Remove Property";
            this.btnRemoveProperty.UseVisualStyleBackColor = true;
            this.btnRemoveProperty.Click += new global::System.EventHandler(this.btnRemoveProperty_Click);
            // 
            // btnAddProperty
            // 
            this.btnAddProperty.Location = new global::System.Drawing.Point(522, 3);
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.Size = new global::System.Drawing.Size(100, 26);
            this.btnAddProperty.TabIndex = 0;
            this.btnAddProperty.Text = "Add Property";
            this.btnAddProperty.UseVisualStyleBackColor = true;
            this.btnAddProperty.Click += new global::System.EventHandler(this.btnAddProperty_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new global::System.Drawing.Point(632, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new global::System.Drawing.Size(272, 592);
            this.panel2.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.txtQuery);
            this.panel8.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new global::System.Drawing.Point(47, 28);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new global::System.Windows.Forms.Padding(3);
            this.panel8.Size = new global::System.Drawing.Size(225, 523);
            this.panel8.TabIndex = 6;
            // 
            // txtQuery
            // 
            this.txtQuery.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.txtQuery.Location = new global::System.Drawing.Point(3, 3);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.ReadOnly = true;
            this.txtQuery.Size = new global::System.Drawing.Size(219, 517);
            this.txtQuery.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnGenerateScript);
            this.panel7.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new global::System.Drawing.Point(47, 551);
            this.panel7.Name = "panel7";
            this.panel7.Size = new global::System.Drawing.Size(225, 41);
            this.panel7.TabIndex = 5;
            // 
            // btnGenerateScript
            // 
            this.btnGenerateScript.Location = new global::System.Drawing.Point(22, 9);
            this.btnGenerateScript.Name = "btnGenerateScript";
            this.btnGenerateScript.Size = new global::System.Drawing.Size(179, 26);
            this.btnGenerateScript.TabIndex = 2;
            this.btnGenerateScript.Text = "Generate Script";
            this.btnGenerateScript.UseVisualStyleBackColor = true;
            this.btnGenerateScript.Click += new global::System.EventHandler(this.btnGenerateScript_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnMovUp);
            this.panel6.Controls.Add(this.btnMoveDown);
            this.panel6.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new global::System.Drawing.Point(0, 28);
            this.panel6.Name = "panel6";
            this.panel6.Size = new global::System.Drawing.Size(47, 564);
            this.panel6.TabIndex = 4;
            // 
            // btnMovUp
            // 
            this.btnMovUp.Image = ((global::System.Drawing.Image)(resources.GetObject("btnMovUp.Image")));
            this.btnMovUp.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.btnMovUp.Location = new global::System.Drawing.Point(6, 251);
            this.btnMovUp.Name = "btnMovUp";
            this.btnMovUp.Size = new global::System.Drawing.Size(35, 35);
            this.btnMovUp.TabIndex = 3;
            this.btnMovUp.UseVisualStyleBackColor = true;
            this.btnMovUp.Click += new global::System.EventHandler(this.btnMovUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = ((global::System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.btnMoveDown.Location = new global::System.Drawing.Point(6, 285);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new global::System.Drawing.Size(35, 35);
            this.btnMoveDown.TabIndex = 4;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new global::System.EventHandler(this.btnMoveDown_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label1);
            this.panel5.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new global::System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new global::System.Drawing.Size(272, 28);
            this.panel5.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new global::System.Drawing.Point(51, 9);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(34, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Script";
            // 
            // grdRules
            // 
            this.grdRules.AllowDrop = true;
            this.grdRules.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.grdRules.Location = new global::System.Drawing.Point(6, 6);
            this.grdRules.MainView = this.gvRules;
            this.grdRules.Name = "grdRules";
            this.grdRules.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiAppendBy,
            this.repositoryItemComboBox1,
            this.rpiOperator,
            this.rpiGroup});
            this.grdRules.Size = new global::System.Drawing.Size(620, 558);
            this.grdRules.TabIndex = 41;
            this.grdRules.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRules,
            this.gridView17,
            this.gridView18,
            this.gridView19,
            this.gridView20,
            this.gridView21,
            this.gridView22,
            this.gridView23});
            // 
            // gvRules
            // 
            this.gvRules.Appearance.GroupPanel.BackColor = global::System.Drawing.SystemColors.Control;
            this.gvRules.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvRules.Appearance.GroupRow.BackColor = global::System.Drawing.SystemColors.Window;
            this.gvRules.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvRules.Appearance.HeaderPanel.BackColor = global::System.Drawing.SystemColors.Control;
            this.gvRules.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvRules.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcObject,
            this.gcGroup,
            this.gcPropery,
            this.gcOperator,
            this.gcValue,
            this.gcAppendBy,
            this.gcOperationID,
            this.gcIsCustom,
            this.gcFIELD_NAME,
            this.gcTableAlias,
            this.gcFIELD_TYPE,
            this.gcInternalVal,
            this.gcEDITOR_TYPE,
            this.gcFIELD_ID,
            this.gcInternalFieldName,
            this.gcSLNO});
            this.gvRules.GridControl = this.grdRules;
            this.gvRules.GroupCount = 1;
            this.gvRules.GroupFormat = "  [#image]{1} {2}";
            this.gvRules.GroupSummary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[] {
            new global::DevExpress.XtraGrid.GridGroupSummaryItem(global::DevExpress.Data.SummaryItemType.None, "", null, "")});
            this.gvRules.Name = "gvRules";
            this.gvRules.OptionsMenu.EnableColumnMenu = false;
            this.gvRules.OptionsMenu.EnableFooterMenu = false;
            this.gvRules.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRules.OptionsSelection.MultiSelect = true;
            this.gvRules.OptionsView.ShowGroupPanel = false;
            this.gvRules.SortInfo.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new global::DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcObject, global::DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gcGroup
            // 
            this.gcGroup.Caption = "Group";
            this.gcGroup.ColumnEdit = this.rpiGroup;
            this.gcGroup.FieldName = "GROUP_VAL";
            this.gcGroup.Name = "gcGroup";
            this.gcGroup.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcGroup.Visible = true;
            this.gcGroup.VisibleIndex = 0;
            this.gcGroup.Width = 55;
            // 
            // rpiGroup
            // 
            this.rpiGroup.AutoHeight = false;
            this.rpiGroup.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiGroup.Items.AddRange(new object[] {
            "",
            "("});
            this.rpiGroup.Name = "rpiGroup";
            // 
            // gcPropery
            // 
            this.gcPropery.Caption = "Property*";
            this.gcPropery.FieldName = "DESCRIPTION";
            this.gcPropery.Name = "gcPropery";
            this.gcPropery.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcPropery.Visible = true;
            this.gcPropery.VisibleIndex = 1;
            this.gcPropery.Width = 181;
            // 
            // gcOperator
            // 
            this.gcOperator.Caption = "Operator*";
            this.gcOperator.ColumnEdit = this.rpiOperator;
            this.gcOperator.FieldName = "OPERATOR_ID";
            this.gcOperator.Name = "gcOperator";
            this.gcOperator.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcOperator.Visible = true;
            this.gcOperator.VisibleIndex = 2;
            this.gcOperator.Width = 118;
            // 
            // rpiOperator
            // 
            this.rpiOperator.AutoHeight = false;
            this.rpiOperator.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiOperator.Items.AddRange(new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Equals", 1, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not equal", 2, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is greater than", 3, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is greater than or equal to", 4, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is less than", 5, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is less than or equal to", 6, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Contains", 7, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Does not contains", 8, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Begins with", 9, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ends with", 10, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is like", 11, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is not like", 12, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is blank", 13, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is not blank", 14, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is any of", 15, -1),
            new global::DevExpress.XtraEditors.Controls.ImageComboBoxItem("Is none of", 16, -1)});
            this.rpiOperator.Name = "rpiOperator";
            // 
            // gcValue
            // 
            this.gcValue.Caption = "Value*";
            this.gcValue.FieldName = "VALUE";
            this.gcValue.Name = "gcValue";
            this.gcValue.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcValue.Visible = true;
            this.gcValue.VisibleIndex = 3;
            this.gcValue.Width = 162;
            // 
            // gcAppendBy
            // 
            this.gcAppendBy.Caption = "Append Condition";
            this.gcAppendBy.ColumnEdit = this.rpiAppendBy;
            this.gcAppendBy.FieldName = "APPEND_CONDITION";
            this.gcAppendBy.Name = "gcAppendBy";
            this.gcAppendBy.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcAppendBy.Visible = true;
            this.gcAppendBy.VisibleIndex = 4;
            this.gcAppendBy.Width = 83;
            // 
            // rpiAppendBy
            // 
            this.rpiAppendBy.AutoHeight = false;
            this.rpiAppendBy.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpiAppendBy.Items.AddRange(new object[] {
            "",
            "AND",
            "OR",
            ") AND",
            ") OR",
            "AND (",
            "OR (",
            ") AND (",
            ") OR (",
            ")"});
            this.rpiAppendBy.Name = "rpiAppendBy";
            // 
            // gcOperationID
            // 
            this.gcOperationID.Caption = "Operator ID";
            this.gcOperationID.FieldName = "OPERATOR_ID";
            this.gcOperationID.Name = "gcOperationID";
            this.gcOperationID.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcOperationID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcIsCustom
            // 
            this.gcIsCustom.Caption = "Is Custom";
            this.gcIsCustom.FieldName = "IS_CUSTOM";
            this.gcIsCustom.Name = "gcIsCustom";
            this.gcIsCustom.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcIsCustom.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcFIELD_NAME
            // 
            this.gcFIELD_NAME.Caption = "FIELD_NAME";
            this.gcFIELD_NAME.FieldName = "FIELD_NAME";
            this.gcFIELD_NAME.Name = "gcFIELD_NAME";
            this.gcFIELD_NAME.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcFIELD_NAME.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcTableAlias
            // 
            this.gcTableAlias.Caption = "TABLE_ALIAS";
            this.gcTableAlias.FieldName = "TABLE_ALIAS";
            this.gcTableAlias.Name = "gcTableAlias";
            this.gcTableAlias.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcTableAlias.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcFIELD_TYPE
            // 
            this.gcFIELD_TYPE.Caption = "FIELD_TYPE";
            this.gcFIELD_TYPE.FieldName = "FIELD_TYPE";
            this.gcFIELD_TYPE.Name = "gcFIELD_TYPE";
            this.gcFIELD_TYPE.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcFIELD_TYPE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcInternalVal
            // 
            this.gcInternalVal.Caption = "InternalVal";
            this.gcInternalVal.FieldName = "INTERNAL_VALUE";
            this.gcInternalVal.Name = "gcInternalVal";
            this.gcInternalVal.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcInternalVal.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcEDITOR_TYPE
            // 
            this.gcEDITOR_TYPE.Caption = "EDITOR_TYPE";
            this.gcEDITOR_TYPE.FieldName = "EDITOR_TYPE";
            this.gcEDITOR_TYPE.Name = "gcEDITOR_TYPE";
            this.gcEDITOR_TYPE.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcEDITOR_TYPE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcFIELD_ID
            // 
            this.gcFIELD_ID.Caption = "FIELD_ID";
            this.gcFIELD_ID.FieldName = "FIELD_ID";
            this.gcFIELD_ID.Name = "gcFIELD_ID";
            this.gcFIELD_ID.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcFIELD_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcInternalFieldName
            // 
            this.gcInternalFieldName.Caption = "InternalFieldName";
            this.gcInternalFieldName.FieldName = "INT_FIELD_NAME";
            this.gcInternalFieldName.Name = "gcInternalFieldName";
            this.gcInternalFieldName.OptionsColumn.AllowSort = global::DevExpress.Utils.DefaultBoolean.False;
            this.gcInternalFieldName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcSLNO
            // 
            this.gcSLNO.Caption = "SLNO";
            this.gcSLNO.FieldName = "SL_NO";
            this.gcSLNO.Name = "gcSLNO";
            this.gcSLNO.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new global::DevExpress.XtraEditors.Controls.EditorButton[] {
            new global::DevExpress.XtraEditors.Controls.EditorButton(global::DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // gridView17
            // 
            this.gridView17.GridControl = this.grdRules;
            this.gridView17.Name = "gridView17";
            // 
            // gridView18
            // 
            this.gridView18.GridControl = this.grdRules;
            this.gridView18.Name = "gridView18";
            // 
            // gridView19
            // 
            this.gridView19.GridControl = this.grdRules;
            this.gridView19.Name = "gridView19";
            // 
            // gridView20
            // 
            this.gridView20.GridControl = this.grdRules;
            this.gridView20.Name = "gridView20";
            // 
            // gridView21
            // 
            this.gridView21.GridControl = this.grdRules;
            this.gridView21.Name = "gridView21";
            // 
            // gridView22
            // 
            this.gridView22.GridControl = this.grdRules;
            this.gridView22.Name = "gridView22";
            // 
            // gridView23
            // 
            this.gridView23.GridControl = this.grdRules;
            this.gridView23.Name = "gridView23";
            // 
            // panel3
            // 
            this.panel3.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new global::System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new global::System.Drawing.Size(632, 22);
            this.panel3.TabIndex = 42;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grdRules);
            this.panel4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new global::System.Drawing.Point(0, 22);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new global::System.Windows.Forms.Padding(6);
            this.panel4.Size = new global::System.Drawing.Size(632, 570);
            this.panel4.TabIndex = 43;
            // 
            // gcObject
            // 
            this.gcObject.Caption = "Object";
            this.gcObject.FieldName = "OBJECT";
            this.gcObject.Name = "gcObject";
            this.gcObject.OptionsColumn.AllowMove = false;
            this.gcObject.Visible = true;
            this.gcObject.VisibleIndex = 0;
            // 
            // frmCreateRule
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(904, 630);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateRule";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Rule";
            this.Load += new global::System.EventHandler(this.frmCreateRule_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.grdRules)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gvRules)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rpiGroup)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rpiOperator)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rpiAppendBy)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView17)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView18)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView19)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView20)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView21)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView22)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView23)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
