/*
 * Settings page that lists the shared QuickTimer.Settings.TimeOptions in a list view and lets the
 * user add, edit and delete them. Initialize fills one row per existing option and then subscribes
 * to the collection's ListChanged, so later additions arrive as rows through the ItemAdded case
 * rather than being added directly. Deletion works the other way: the button removes each option
 * from the collection and its row from the list view itself. Edits go through a modal dialog, and
 * Edit and Delete are enabled only while a row is selected.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DalnoTec.DinnerTimerLite.Settings;


namespace DalnoTec.DinnerTimerLite.SettingsUI
{
    public partial class TimeOptionsSettings : SettingsBase
    {
        public TimeOptionsSettings()
        {
            InitializeComponent();
        }


        public override void Initialize()
        {
            base.Initialize();


            foreach (TimeOption timeOption in QuickTimer.Settings.TimeOptions)
            {
                AddItemToListView(timeOption);
            }
            // Existing options get their rows directly above; from here on, new options get rows
            // only through the ItemAdded case, which needs RaiseListChangedEvents switched on.
            QuickTimer.Settings.TimeOptions.RaiseListChangedEvents = true;
            QuickTimer.Settings.TimeOptions.ListChanged += new ListChangedEventHandler(TimeOptions_ListChanged);


            UpdateButtons();
        }


        private void AddItemToListView(TimeOption timeOption)
        {
            TimeOptionListViewItem timeOptionListViewItem
                = new TimeOptionListViewItem(timeOption);

            listViewTimeOptions.Items.Add(timeOptionListViewItem);
        }


        void TimeOptions_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // Add appends to the end of the list, so NewIndex points at the new option and
                    // its row goes last, matching the collection's order.
                    TimeOption x = QuickTimer.Settings.TimeOptions[e.NewIndex];
                    AddItemToListView(x);
                    break;
                // Rows for deleted options are removed by buttonDelete_Click itself, so nothing
                // happens here.
                case ListChangedType.ItemDeleted:
                    break;
                default:
                    break;
            }
        }


        public override bool IsValid()
        {
            return base.IsValid();
        }


        public override void Save()
        {
            base.Save();
        }


        private void buttonAdd_Click(object sender, EventArgs e)
        {
            TimeOption timeOption =
                new TimeOption("new time option", new TimeSpan(0, 10, 0));

            // Edited before Add so the row built from the ItemAdded event shows the edited values;
            // a cancelled edit adds nothing.
            if (EditTimeOption(timeOption) == DialogResult.OK)
            {
                QuickTimer.Settings.TimeOptions.Add(timeOption);
            }
        }


        private void buttonEdit_Click(object sender, EventArgs e)
        {
            EditSelectedItems();
        }


        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listViewTimeOptions.SelectedItems.Count == 0)
            {
                return;
            }

            bool confirm = ConfirmDeleteItems(listViewTimeOptions.SelectedItems);
            if (confirm == true)
            {
                foreach (ListViewItem item in listViewTimeOptions.SelectedItems)
                {
                    TimeOptionListViewItem timeOptionListViewItem =
                        (TimeOptionListViewItem)item;
                    // Remove matches by TimeOption.Equals, which compares Id alone, so the option
                    // with this row's Id is removed.
                    QuickTimer.Settings.TimeOptions.Remove(timeOptionListViewItem.TimeOption);
                    listViewTimeOptions.Items.Remove(timeOptionListViewItem);
                }

            }
        }


        private bool ConfirmDeleteItems(ListView.SelectedListViewItemCollection selectedListViewItemCollection)
        {
            string pluralise = "";
            if (selectedListViewItemCollection.Count > 1)
            {
                pluralise = "s";
            }

            // One selected row gives "delete 1 item.", and three give "delete 3 items."
            string messageText = string.Format(
                "Are you sure you want to delete {0} item{1}.",
                selectedListViewItemCollection.Count,
                pluralise);

            DialogResult result = MessageBox.Show(messageText, "Configure Time Options", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            // Only Yes confirms; No and Cancel both return false.
            if (result == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }


        private void EditSelectedItems()
        {
            foreach (ListViewItem item in listViewTimeOptions.SelectedItems)
            {
                TimeOptionListViewItem timeOptionListViewItem =
                    (TimeOptionListViewItem)item;
                // The row's UpdateUI runs after every dialog, whatever the dialog returned.
                this.EditTimeOption(timeOptionListViewItem.TimeOption);
                timeOptionListViewItem.UpdateUI();
            }
        }


        private DialogResult EditTimeOption(TimeOption timeOption)
        {
            using (EditTimeOption dialog =
                new EditTimeOption(timeOption))
            {
                // The dialog is disposed by the using block once ShowDialog returns its result.
                return dialog.ShowDialog(this);
            }
        }


        private void listViewTimeOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }


        private void listViewTimeOptions_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedItems();
        }


        private void UpdateButtons()
        {
            if (listViewTimeOptions.SelectedItems.Count > 0)
            {
                this.buttonEdit.Enabled = true;
                this.buttonDelete.Enabled = true;
            }
            else
            {
                this.buttonEdit.Enabled = false;
                this.buttonDelete.Enabled = false;
            }
        }
    }
}
