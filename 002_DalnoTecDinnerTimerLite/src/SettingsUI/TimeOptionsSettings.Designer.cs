namespace DalnoTec.DinnerTimerLite.SettingsUI
{
    partial class TimeOptionsSettings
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
            // The time options outlive this page, so it stops listening to them.
            if (disposing)
            {
                QuickTimer.Settings.TimeOptions.ListChanged -= new System.ComponentModel.ListChangedEventHandler(TimeOptions_ListChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.officeExtender1 = new Crownwood.DotNetMagic.Controls.OfficeExtender(this.components);
            this.listViewTimeOptions = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // officeExtender1
            // 
            this.officeExtender1.Office2007Variant = Crownwood.DotNetMagic.Controls.Office2007Variant.Blue;
            // 
            // listViewTimeOptions
            // 
            this.listViewTimeOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewTimeOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewTimeOptions.FullRowSelect = true;
            this.listViewTimeOptions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTimeOptions.Location = new System.Drawing.Point(3, 24);
            this.listViewTimeOptions.Name = "listViewTimeOptions";
            this.officeExtender1.SetOffice2003BackColor(this.listViewTimeOptions, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this.listViewTimeOptions, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.listViewTimeOptions.Size = new System.Drawing.Size(384, 338);
            this.listViewTimeOptions.TabIndex = 0;
            this.listViewTimeOptions.UseCompatibleStateImageBehavior = false;
            this.listViewTimeOptions.View = System.Windows.Forms.View.Details;
            this.listViewTimeOptions.SelectedIndexChanged += new System.EventHandler(this.listViewTimeOptions_SelectedIndexChanged);
            this.listViewTimeOptions.DoubleClick += new System.EventHandler(this.listViewTimeOptions_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Caption";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Run Time";
            this.columnHeader2.Width = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.officeExtender1.SetOffice2003BackColor(this.label1, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this.label1, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.label1.Size = new System.Drawing.Size(210, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Configure the default time options :";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Location = new System.Drawing.Point(150, 363);
            this.buttonAdd.Name = "buttonAdd";
            this.officeExtender1.SetOffice2003BackColor(this.buttonAdd, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this.buttonAdd, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "&Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.Location = new System.Drawing.Point(231, 363);
            this.buttonEdit.Name = "buttonEdit";
            this.officeExtender1.SetOffice2003BackColor(this.buttonEdit, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this.buttonEdit, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.buttonEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "&Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(312, 363);
            this.buttonDelete.Name = "buttonDelete";
            this.officeExtender1.SetOffice2003BackColor(this.buttonDelete, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this.buttonDelete, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "&Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Image = global::DalnoTec.DinnerTimerLite.Properties.Resources.arrow_down_blue1;
            this.buttonDown.Location = new System.Drawing.Point(51, 363);
            this.buttonDown.Name = "buttonDown";
            this.officeExtender1.SetOffice2003BackColor(this.buttonDown, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this.buttonDown, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.buttonDown.Size = new System.Drawing.Size(42, 23);
            this.buttonDown.TabIndex = 6;
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Visible = false;
            // 
            // buttonUp
            // 
            this.buttonUp.Image = global::DalnoTec.DinnerTimerLite.Properties.Resources.arrow_up_blue1;
            this.buttonUp.Location = new System.Drawing.Point(3, 363);
            this.buttonUp.Name = "buttonUp";
            this.officeExtender1.SetOffice2003BackColor(this.buttonUp, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this.buttonUp, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.buttonUp.Size = new System.Drawing.Size(42, 23);
            this.buttonUp.TabIndex = 5;
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Visible = false;
            // 
            // TimeOptionsSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listViewTimeOptions);
            this.Name = "TimeOptionsSettings";
            this.officeExtender1.SetOffice2003BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.officeExtender1.SetOffice2007BackColor(this, Crownwood.DotNetMagic.Controls.OfficeColor.Office2007Blue);
            this.Size = new System.Drawing.Size(390, 389);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Crownwood.DotNetMagic.Controls.OfficeExtender officeExtender1;
        private System.Windows.Forms.ListView listViewTimeOptions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
    }
}
