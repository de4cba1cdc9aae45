/*
 * Lets the user edit the field-filtering part of the settings in a modal dialog, working on the
 * object returned by Clone() rather than the caller's instance. InitializeAll copies the three
 * "Hide All"/"Hide Read-Only"/"Keep All" strings into radio groups and copies each exclusion row
 * into the list. While the dialog is open, the checkbox, selection and key handlers keep the list,
 * Add and Delete in step. After OK sets DialogResult, the caller reads Answer, which writes the
 * controls back into that object and returns it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for WindowFilterFields.xaml
    /// </summary>
    public partial class WindowFilterFields : Window
    {
        /// <summary>
        /// Holds the settings this dialog edits; Answer updates and returns this same instance.
        /// </summary>
        MainWindow.MySettings theSettings;

        public WindowFilterFields(Window owner, MainWindow.MySettings inputSettings)
        {
            InitializeComponent();
            Owner = owner;
            // Must be assigned before InitializeAll, which reads every value from it.
            theSettings = inputSettings.Clone();
            InitializeAll();
        }

        private void B_OK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog and makes ShowDialog return true, which is
            // the caller's cue to read Answer.
            DialogResult = true;
        }

        private void InitializeAll()
        {
            C_ExcludeSpecific.IsChecked = theSettings.S_Exclude_Specific_Fields;
            // Any value other than the two exact strings, including null, selects the first button
            // of the group.
            if(theSettings.S_Exclude_Standard_Fields == "Hide All")
            {
                R_Standard_3.IsChecked = true;
            }else if(theSettings.S_Exclude_Standard_Fields == "Hide Read-Only")
            {
                R_Standard_2.IsChecked = true;
            }
            else
            {
                R_Standard_1.IsChecked = true;
            }
            if (theSettings.S_Exclude_Custom_Fields == "Hide All")
            {
                R_Custom_3.IsChecked = true;
            }
            else if (theSettings.S_Exclude_Custom_Fields == "Hide Read-Only")
            {
                R_Custom_2.IsChecked = true;
            }
            else
            {
                R_Custom_1.IsChecked = true;
            }
            if (theSettings.S_Exclude_Managed_Fields == "Hide All")
            {
                R_Managed_3.IsChecked = true;
            }
            else if (theSettings.S_Exclude_Managed_Fields == "Hide Read-Only")
            {
                R_Managed_2.IsChecked = true;
            }
            else
            {
                R_Managed_1.IsChecked = true;
            }
            foreach(MainWindow.MySettings.FieldExclusions thisExclusion in theSettings.S_Field_Exclusions)
            {
                // The list gets new row objects built from each exclusion, so toggling or deleting
                // rows changes only the list until Answer copies them back.
                I_Exclusions.Items.Add(new MainWindow.MySettings.FieldExclusions(thisExclusion.IsSelected, thisExclusion.Field, thisExclusion.Object));
            }
            CheckEnabledStatus();
        }

        private void CheckEnabledStatus()
        {
            // The list and Add button are usable only while specific exclusions are turned on.
            I_Exclusions.IsEnabled = getChecked(C_ExcludeSpecific.IsChecked);
            B_Add.IsEnabled = getChecked(C_ExcludeSpecific.IsChecked);
            CheckDeleteButton();
        }

        private void CheckDeleteButton()
        {
            // Delete needs the feature turned on and at least one selected row, so with zero rows
            // selected it stays disabled.
            if (getChecked(C_ExcludeSpecific.IsChecked) && I_Exclusions.SelectedItems.Count > 0)
            {
                B_Delete.IsEnabled = true;
            }
            else
            {
                B_Delete.IsEnabled = false;
            }
        }

        /// <summary>
        /// Maps the three-state IsChecked value to bool, treating null (indeterminate) as
        /// unchecked.
        /// </summary>
        private bool getChecked(bool? theCheckbox)
        {
            if(theCheckbox.HasValue)
            {
                return (theCheckbox == true);
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the settings from the controls on every read and returns the theSettings
        /// instance rather than a new object.
        /// </summary>
        public MainWindow.MySettings Answer
        {
            get
            {
                theSettings.S_Exclude_Specific_Fields = getChecked(C_ExcludeSpecific.IsChecked);
                // Tested in the order Hide All, then Hide Read-Only, otherwise Keep All, so a
                // group with no button checked is saved as "Keep All".
                if(getChecked(R_Standard_3.IsChecked))
                {
                    theSettings.S_Exclude_Standard_Fields = "Hide All";
                }else if(getChecked(R_Standard_2.IsChecked))
                {
                    theSettings.S_Exclude_Standard_Fields = "Hide Read-Only";
                }
                else
                {
                    theSettings.S_Exclude_Standard_Fields = "Keep All";
                }
                if (getChecked(R_Custom_3.IsChecked))
                {
                    theSettings.S_Exclude_Custom_Fields = "Hide All";
                }
                else if (getChecked(R_Custom_2.IsChecked))
                {
                    theSettings.S_Exclude_Custom_Fields = "Hide Read-Only";
                }
                else
                {
                    theSettings.S_Exclude_Custom_Fields = "Keep All";
                }
                if (getChecked(R_Managed_3.IsChecked))
                {
                    theSettings.S_Exclude_Managed_Fields = "Hide All";
                }
                else if (getChecked(R_Managed_2.IsChecked))
                {
                    theSettings.S_Exclude_Managed_Fields = "Hide Read-Only";
                }
                else
                {
                    theSettings.S_Exclude_Managed_Fields = "Keep All";
                }
                // Clearing before refilling drops deleted rows and keeps the saved order the same
                // as the list order.
                theSettings.S_Field_Exclusions.Clear();
                foreach (MainWindow.MySettings.FieldExclusions item in I_Exclusions.Items)
                {
                    theSettings.S_Field_Exclusions.Add(new MainWindow.MySettings.FieldExclusions(item.IsSelected, item.Field, item.Object));
                }
                return theSettings;
            }
        }

        private void C_ExcludeSpecific_Checked(object sender, RoutedEventArgs e)
        {
            CheckEnabledStatus();
        }

        private void C_ExcludeSpecific_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckEnabledStatus();
        }

        private void I_Exclusions_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // Space toggles the selected rows as one group. If any selected row is unchecked,
                // all of them become checked, and only when all are already checked do they all
                // become unchecked. For example, selected rows true,false both become true, while
                // true,true both become false.
                bool checkemUp = false;
                foreach (MainWindow.MySettings.FieldExclusions x in I_Exclusions.SelectedItems)
                {
                    if(x.IsSelected == false)
                    {
                        checkemUp = true;
                    }
                }
                foreach (MainWindow.MySettings.FieldExclusions x in I_Exclusions.SelectedItems)
                {
                    x.IsSelected = checkemUp;
                }
            }
        }

        private void I_Exclusions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckDeleteButton();
        }

        private void B_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Each pass removes the first selected item. Removing an item also drops it from
            // SelectedItems, so the loop ends when none are left.
            while (I_Exclusions.SelectedItems.Count > 0)
            {
                I_Exclusions.Items.Remove(I_Exclusions.SelectedItems[0]);
            }
        }

        private void B_Add_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is owned by this window, and nothing changes unless it returns true.
            WindowInputFieldExclusion w = new WindowInputFieldExclusion(this);
            if (w.ShowDialog() == true)
            {
                string theField = w.GetField;
                string theObject = w.GetObject;
                // A null or empty field name is ignored, but an empty object name is accepted;
                // only a null object is rejected.
                if (theField != null && theField != "" && theObject != null)
                {
                    bool itemExists = false;
                    foreach (MainWindow.MySettings.FieldExclusions item in I_Exclusions.Items)
                    {
                        // Both field and object must match, ignoring case, so Name/Account matches
                        // NAME/account; one alert is shown and the search stops.
                        if (String.Equals(item.Field, theField, StringComparison.OrdinalIgnoreCase) && String.Equals(item.Object, theObject, StringComparison.OrdinalIgnoreCase))
                        {
                            itemExists = true;
                            WindowAlert alert = new WindowAlert(this, "Duplicate", "The value you entered already exists.");
                            alert.ShowDialog();
                            break;
                        }
                    }
                    if (!itemExists)
                    {
                        // New rows start checked and are scrolled into view so the added entry is
                        // visible.
                        MainWindow.MySettings.FieldExclusions newLine = new MainWindow.MySettings.FieldExclusions(true, theField, theObject);
                        I_Exclusions.Items.Add(newLine);
                        I_Exclusions.ScrollIntoView(newLine);
                    }
                }
            }
        }
    }
}
