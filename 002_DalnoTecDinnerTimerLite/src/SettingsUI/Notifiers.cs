/*
 * Shows each notifier from QuickTimer.Notifiers as a checkbox row, shows the selected one's title
 * and description, and opens a Settings form for it. Each row keeps its notifier in Tag, and the
 * edit button holds the selected notifier in its own Tag. Save copies every row's checked state to
 * that notifier's Enabled flag, so ticks left unsaved are lost when Initialize rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimerLite;

namespace DalnoTec.DinnerTimerLite.SettingsUI
{
    public class Notifiers : SettingsBase
    {
        private System.ComponentModel.IContainer components;
        private ListView listView1;
        private Label label1;
        private Label label2;
        private ColumnHeader chName;
        private ColumnHeader chDescription;
        private Button btnEditSettings;
        private GroupBox groupBox1;
        private Label label5;
        private Label lblName;
        private Label label3;
        private Label lblDescription;

        public Notifiers()
        {
            InitializeComponent();
        }

        #region SettingsBase members

        public override void Initialize()
        {
            base.Initialize();
            // Need to go around loaded notifiers
            // but first clear display
            ShowNotifierOptions(null);
            // Clearing first keeps a repeated Initialize from listing each notifier twice.
            listView1.Items.Clear();
            foreach (INotifier result in QuickTimer.Notifiers)
            {
                AddNotifierToList(result);
            }
        }
        #endregion

        private void AddNotifierToList(INotifier notifier)
        {
            ListViewItem tvn = new ListViewItem();
            // Keeping the notifier in Tag lets selection and Save reach it without a lookup by
            // title.
            tvn.Tag = notifier;
            tvn.Text = notifier.Title;
            tvn.SubItems.Add(notifier.Description);
            // The tick starts from Enabled; changes stay in the list until Save.
            tvn.Checked = notifier.Enabled;
            listView1.Items.Add(tvn);
        }

        private void ShowNotifierOptions(INotifier notifier)
        {
            if (notifier != null)
            {

                lblName.Text = notifier.Title;
                lblDescription.Text = notifier.Description;
                btnEditSettings.Enabled = true;
                btnEditSettings.Tag = notifier;
            }
            else
            {
                lblName.Text = String.Empty;
                lblDescription.Text = String.Empty;
                btnEditSettings.Enabled = false;
                btnEditSettings.Tag = null;
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection the count is zero, so the panel keeps showing the last chosen
            // notifier.
            if (listView1.SelectedItems.Count > 0)
            {
                ListViewItem selectedItem = listView1.SelectedItems[0];
                // A Tag that is not an INotifier gives null, which blanks the panel and disables
                // the button.
                ShowNotifierOptions(selectedItem.Tag as INotifier);
            }
        }

        private void btnEditSettings_Click(object sender, EventArgs e)
        {
            // ShowNotifierOptions set this Tag, so it always matches the panel's contents.
            INotifier notifier = btnEditSettings.Tag as INotifier;
            if (notifier != null)
            {
                using (Settings frm = new Settings(notifier))
                {
                    // The form is modal and is disposed by the using block when it closes.
                    frm.ShowDialog(this);
                }
            }
        }

        public override void Save()
        {
            base.Save();
            INotifier notifier;
            foreach (ListViewItem tvn in listView1.Items)
            {
                notifier = tvn.Tag as INotifier;
                // Rows without a notifier in Tag are skipped.
                if (notifier != null)
                {
                    notifier.Enabled = tvn.Checked;
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listView1 = new ListView();
            chName = new ColumnHeader();
            chDescription = new ColumnHeader();
            label1 = new Label();
            label2 = new Label();
            btnEditSettings = new Button();
            groupBox1 = new GroupBox();
            lblDescription = new Label();
            label5 = new Label();
            lblName = new Label();
            label3 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // listView1
            // 
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.CheckBoxes = true;
            listView1.Columns.AddRange(new ColumnHeader[] { chName, chDescription });
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView1.Location = new System.Drawing.Point(3, 45);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(345, 249);
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // chName
            // 
            chName.Text = "Name";
            chName.Width = 120;
            // 
            // chDescription
            // 
            chDescription.Text = "Description";
            chDescription.Width = 250;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(3, 5);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(318, 13);
            label1.TabIndex = 1;
            label1.Text = "Notifiers are used to notify you of a particular timer event occuring.";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(0, 29);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(88, 13);
            label2.TabIndex = 2;
            label2.Text = "Loaded notifiers :";
            // 
            // btnEditSettings
            // 
            btnEditSettings.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            btnEditSettings.Location = new System.Drawing.Point(248, 16);
            btnEditSettings.Name = "btnEditSettings";
            btnEditSettings.Size = new System.Drawing.Size(91, 23);
            btnEditSettings.TabIndex = 3;
            btnEditSettings.Text = "Edit Settings";
            btnEditSettings.UseVisualStyleBackColor = true;
            btnEditSettings.Click += new System.EventHandler(this.btnEditSettings_Click);
            // 
            // groupBox1
            // 
            groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            groupBox1.Controls.Add(this.lblDescription);
            groupBox1.Controls.Add(this.label5);
            groupBox1.Controls.Add(this.lblName);
            groupBox1.Controls.Add(this.label3);
            groupBox1.Controls.Add(this.btnEditSettings);
            groupBox1.Location = new System.Drawing.Point(3, 300);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(345, 108);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Notifier settings";
            // 
            // lblDescription
            // 
            lblDescription.Location = new System.Drawing.Point(79, 48);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(260, 54);
            lblDescription.TabIndex = 7;
            lblDescription.Text = "label6";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(13, 48);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 13);
            label5.TabIndex = 6;
            label5.Text = "Description";
            // 
            // lblName
            // 
            lblName.Location = new System.Drawing.Point(79, 26);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(163, 13);
            lblName.TabIndex = 5;
            lblName.Text = "label4";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(13, 26);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(38, 13);
            label3.TabIndex = 4;
            label3.Text = "Name:";
            // 
            // Notifiers
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(this.groupBox1);
            Controls.Add(this.label2);
            Controls.Add(this.label1);
            Controls.Add(this.listView1);
            Name = "Notifiers";
            Size = new System.Drawing.Size(351, 411);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
