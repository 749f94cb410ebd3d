namespace WrenchUtility
{
    partial class frmSetCustomLovDispStyle
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetCustomLovDispStyle));
            this.optDescVal = new System.Windows.Forms.RadioButton();
            this.optValDesc = new System.Windows.Forms.RadioButton();
            this.optDescription = new System.Windows.Forms.RadioButton();
            this.optValue = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnapply = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // optDescVal
            // 
            this.optDescVal.AutoSize = true;
            this.optDescVal.Location = new System.Drawing.Point(9, 102);
            this.optDescVal.Name = "optDescVal";
            this.optDescVal.Size = new System.Drawing.Size(112, 17);
            this.optDescVal.TabIndex = 3;
            this.optDescVal.TabStop = true;
            this.optDescVal.Text = "Description(Value)";
            this.optDescVal.UseVisualStyleBackColor = true;
            this.optDescVal.CheckedChanged += new System.EventHandler(this.optDescVal_CheckedChanged);
            // 
            // optValDesc
            // 
            this.optValDesc.AutoSize = true;
            this.optValDesc.Location = new System.Drawing.Point(9, 79);
            this.optValDesc.Name = "optValDesc";
            this.optValDesc.Size = new System.Drawing.Size(112, 17);
            this.optValDesc.TabIndex = 2;
            this.optValDesc.TabStop = true;
            this.optValDesc.Text = "Value(Description)";
            this.optValDesc.UseVisualStyleBackColor = true;
            this.optValDesc.CheckedChanged += new System.EventHandler(this.optValDesc_CheckedChanged);
            // 
            // optDescription
            // 
            this.optDescription.AutoSize = true;
            this.optDescription.Location = new System.Drawing.Point(9, 56);
            this.optDescription.Name = "optDescription";
            this.optDescription.Size = new System.Drawing.Size(78, 17);
            this.optDescription.TabIndex = 1;
            this.optDescription.TabStop = true;
            this.optDescription.Text = "Description";
            this.optDescription.UseVisualStyleBackColor = true;
            this.optDescription.CheckedChanged += new System.EventHandler(this.optDescription_CheckedChanged);
            // 
            // optValue
            // 
            this.optValue.AutoSize = true;
            this.optValue.Location = new System.Drawing.Point(9, 33);
            this.optValue.Name = "optValue";
            this.optValue.Size = new System.Drawing.Size(51, 17);
            this.optValue.TabIndex = 0;
            this.optValue.TabStop = true;
            this.optValue.Text = "Value";
            this.optValue.UseVisualStyleBackColor = true;
            this.optValue.CheckedChanged += new System.EventHandler(this.optValue_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnapply);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 175);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(276, 40);
            this.panel1.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(192, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnapply
            // 
            this.btnapply.Location = new System.Drawing.Point(116, 5);
            this.btnapply.Name = "btnapply";
            this.btnapply.Size = new System.Drawing.Size(75, 25);
            this.btnapply.TabIndex = 0;
            this.btnapply.Text = "&Apply";
            this.btnapply.UseVisualStyleBackColor = true;
            this.btnapply.Click += new System.EventHandler(this.btnapply_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optDescVal);
            this.groupBox1.Controls.Add(this.optValue);
            this.groupBox1.Controls.Add(this.optValDesc);
            this.groupBox1.Controls.Add(this.optDescription);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(276, 172);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display Patterns";
            // 
            // frmSetCustomLovDispStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 218);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetCustomLovDispStyle";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Custom LOV Display Pattern";
            this.Load += new System.EventHandler(this.frmSetCustomLovDispStyle_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton optDescVal;
        private System.Windows.Forms.RadioButton optValDesc;
        private System.Windows.Forms.RadioButton optDescription;
        private System.Windows.Forms.RadioButton optValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnapply;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
