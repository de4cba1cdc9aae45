/*
 * Edits the list of picklist API field names to exclude, working on a clone of the caller's
 * settings. Rows are copied into the list control at construction and copied back into the clone
 * when Answer is read, so reading Answer after OK returns the edited list. Rows flagged Default
 * can be ticked or unticked but not deleted. Add rejects any name that matches an existing row
 * without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for WindowPicklistExclusions.xaml
    /// </summary>
    public partial class WindowPicklistExclusions : System.Windows.Window
    {
        /// <summary>
        /// Clone of the caller's settings. Its exclusion list is rebuilt only by the Answer getter.
        /// </summary>
        MainWindow.MySettings theSettings;
        public WindowPicklistExclusions(System.Windows.Window owner, MainWindow.MySettings inputSettings)
        {
            InitializeComponent();
            Owner = owner;
            theSettings = inputSettings.Clone();
            // New row objects are added, so ticking rows in the list leaves the clone unchanged
            // until Answer is read.
            foreach (MainWindow.MySettings.PicklistExclusions row in theSettings.S_Picklist_Exclusions)
                I_Exclusions.Items.Add(new MainWindow.MySettings.PicklistExclusions(row.IsSelected, row.Default, row.Value));
            CheckDeleteButton();
        }

        public MainWindow.MySettings Answer
        {
            get
            {
                // Rebuilds the list from the control's rows in display order and discards the
                // previous contents. Every read repeats this.
                theSettings.S_Picklist_Exclusions.Clear();
                foreach (MainWindow.MySettings.PicklistExclusions entry in I_Exclusions.Items)
                    theSettings.S_Picklist_Exclusions.Add(new MainWindow.MySettings.PicklistExclusions(entry.IsSelected, entry.Default, entry.Value));
                return theSettings;
            }
        }

        private void B_OK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void I_Exclusions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckDeleteButton();
        }

        /// <summary>
        /// Delete is enabled only when at least one row is selected and none of the selected rows
        /// is a Default row. For example, selecting one custom row and one default row disables it.
        /// </summary>
        void CheckDeleteButton()
        {
            if (I_Exclusions.SelectedItems.Count > 0)
            {
                bool found = false;
                foreach (MainWindow.MySettings.PicklistExclusions item in I_Exclusions.SelectedItems)
                {
                    if (item.Default)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    B_Delete.IsEnabled = false;
                }
                else
                {
                    B_Delete.IsEnabled = true;
                }
            }
            else
            {
                B_Delete.IsEnabled = false;
            }
        }

        private void I_Exclusions_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles all selected rows together. If any of them is unticked, all become
            // ticked; otherwise all become unticked.
            if (e.Key == Key.Space)
            {
                bool state = false;
                foreach (MainWindow.MySettings.PicklistExclusions entry in I_Exclusions.SelectedItems)
                {
                    if (entry.IsSelected == false)
                        state = true;
                }
                foreach (MainWindow.MySettings.PicklistExclusions entry in I_Exclusions.SelectedItems)
                    entry.IsSelected = state;
            }
        }

        private void B_Add_Click(object sender, RoutedEventArgs e)
        {
            WindowInput w = new WindowInput(this, "Enter Field Name", "Please type in the exact API name of the picklist field you would like to exclude.");
            if (w.ShowDialog() == true)
            {
                string answer = w.Answer;
                // Null or empty input is ignored without a message.
                if (answer != null && answer != "")
                {
                    bool duplicate = false;
                    foreach (MainWindow.MySettings.PicklistExclusions item in I_Exclusions.Items)
                    {
                        // The comparison ignores case, so "Status__c" and "status__c" count as
                        // duplicates. The first match shows an alert and stops the scan.
                        if (string.Equals(item.Value, answer, StringComparison.OrdinalIgnoreCase))
                        {
                            duplicate = true;
                            WindowAlert alert = new WindowAlert(this, "Duplicate", "The value you entered already exists.");
                            alert.ShowDialog();
                            break;
                        }
                    }
                    if (duplicate == false)
                    {
                        // New rows start ticked and non-default, so they can be deleted later.
                        MainWindow.MySettings.PicklistExclusions newVal = new MainWindow.MySettings.PicklistExclusions(true, false, answer);
                        I_Exclusions.Items.Add(newVal);
                        I_Exclusions.ScrollIntoView(newVal);
                    }
                }
            }
        }

        private void B_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Each pass removes the first selected row. Removing a row shrinks SelectedItems, and
            // the loop stops once the selection is empty.
            while (I_Exclusions.SelectedItems.Count > 0)
            {
                this.I_Exclusions.Items.Remove(this.I_Exclusions.SelectedItems[0]);
            }
        }
    }
}
