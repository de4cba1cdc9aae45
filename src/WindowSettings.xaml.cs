/*
 * Lets the user edit a copy of the main window's settings in a dialog and hand the edited copy
 * back through Answer. The constructor fills the controls from the copy returned by Clone.
 * Text-change handlers colour each text box white when valid or red when not, then call
 * DetermineOK, which enables OK only while every checked box is white. The caller reads Answer
 * after OK to get the control values written back into that copy, including any picklist
 * exclusions accepted from the nested dialog.
 */
using System.Windows;
using System.Windows.Media;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Salesforce_Data_Dictionary_Creator
{
    public partial class WindowSettings : Window
    {
        /// <summary>
        /// Working copy that all edits go to; it starts as the clone and is replaced by the
        /// picklist exclusions dialog's result when that dialog is accepted.
        /// </summary>
        private MainWindow.MySettings theSettings;

        /// <summary>
        /// Validity markers: DetermineOK compares backgrounds against these exact brush objects, so
        /// a box counts as valid only when its Background is set to cWhite itself.
        /// </summary>
        private SolidColorBrush cRed = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
        private SolidColorBrush cWhite = Brushes.White;

        public WindowSettings(Window owner, MainWindow.MySettings inputSettings)
        {
            InitializeComponent();

            Owner = owner;

            // The window edits the clone, not the caller's object.
            theSettings = inputSettings.Clone();

            I_Network_Timeout.Text = theSettings.S_Network_Timeout.ToString();
            I_query_Batch_Size.Text = theSettings.S_query_Batch_Size.ToString();
            I_Display_SObjects_Batch_Size.Text = theSettings.S_displaySObjects_Batch_Size.ToString();

            I_Customize_Booleans.IsChecked = theSettings.S_Customize_Booleans;
            I_Customize_Booleans_True.Text = theSettings.S_Customize_Booleans_True;
            I_Customize_Booleans_False.Text = theSettings.S_Customize_Booleans_False;
            // Unchecked does not fire when the box starts unchecked, so the enabled state is set
            // directly here, and the Unchecked handler is run for label boxes not in use.
            I_Customize_Booleans_True.IsEnabled = theSettings.S_Customize_Booleans;
            I_Customize_Booleans_False.IsEnabled = theSettings.S_Customize_Booleans;
            if (theSettings.S_Customize_Booleans == false)
            {
                I_Customize_Booleans_Unchecked(null, null);
            }

            I_Include_Tab_Object_Summary.IsChecked = theSettings.S_Include_Tab_Object_Summary;
            I_Include_Tab_Picklist_Values.IsChecked = theSettings.S_Include_Tab_Picklist_Values;
            I_Include_Tab_Object_Details.IsChecked = theSettings.S_Include_Tab_Object_Details;
            I_Include_Tab_Page_Layouts.IsChecked = theSettings.S_Include_Tab_Page_Layouts;
            I_NewVersion.IsChecked = theSettings.S_Hide_Update_Messages;
            I_Open_File_Instead_Of_Directory.IsChecked = theSettings.S_Open_File_Instead_Of_Directory;

            I_Condense_Object_Details.IsChecked = theSettings.S_Condense_Object_Details;
            I_Skip_Field_Descriptions.IsChecked = theSettings.S_Skip_Field_Descriptions;

            B_Picklist_Exclusions.IsEnabled = theSettings.S_Include_Tab_Picklist_Values;

            // Any stored style other than "Field Map" selects the Data Dictionary option.
            if (theSettings.S_Export_Style == "Field Map")
            {
                I_Field_Map.IsChecked = true;
            }
            else
            {
                I_Data_Dictionary.IsChecked = true;
            }
        }

        private void B_OK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog and makes ShowDialog return true; the caller
            // then reads Answer.
            DialogResult = true;
        }

        /// <summary>
        /// Copies the control values into the working copy and returns it. A number box whose text
        /// does not parse keeps its previous value; range limits are checked only by the
        /// TextChanged handlers, which disable OK.
        /// </summary>
        public MainWindow.MySettings Answer
        {
            get
            {
                int tempInt;

                if (int.TryParse(I_Network_Timeout.Text, out tempInt))
                {
                    theSettings.S_Network_Timeout = tempInt;
                }

                if (int.TryParse(I_query_Batch_Size.Text, out tempInt))
                {
                    theSettings.S_query_Batch_Size = tempInt;
                }

                if (int.TryParse(I_Display_SObjects_Batch_Size.Text, out tempInt))
                {
                    theSettings.S_displaySObjects_Batch_Size = tempInt;
                }

                theSettings.S_Customize_Booleans = getChecked(I_Customize_Booleans.IsChecked);
                theSettings.S_Customize_Booleans_True = I_Customize_Booleans_True.Text;
                theSettings.S_Customize_Booleans_False = I_Customize_Booleans_False.Text;

                theSettings.S_Include_Tab_Object_Summary = getChecked(I_Include_Tab_Object_Summary.IsChecked);
                theSettings.S_Include_Tab_Picklist_Values = getChecked(I_Include_Tab_Picklist_Values.IsChecked);
                theSettings.S_Include_Tab_Object_Details = getChecked(I_Include_Tab_Object_Details.IsChecked);
                theSettings.S_Include_Tab_Page_Layouts = getChecked(I_Include_Tab_Page_Layouts.IsChecked);
                theSettings.S_Hide_Update_Messages = getChecked(I_NewVersion.IsChecked);
                theSettings.S_Open_File_Instead_Of_Directory = getChecked(I_Open_File_Instead_Of_Directory.IsChecked);

                theSettings.S_Condense_Object_Details = getChecked(I_Condense_Object_Details.IsChecked);
                theSettings.S_Skip_Field_Descriptions = getChecked(I_Skip_Field_Descriptions.IsChecked);

                // The export style is stored as one of two fixed strings, chosen by whether the
                // Field Map option is checked.
                if (getChecked(I_Field_Map.IsChecked))
                {
                    theSettings.S_Export_Style = "Field Map";
                }
                else
                {
                    theSettings.S_Export_Style = "Data Dictionary";
                }

                return theSettings;
            }
        }

        /// <summary>
        /// Maps a nullable checkbox state to bool, so both unchecked (false) and indeterminate
        /// (null) give false.
        /// </summary>
        private bool getChecked(bool? theCheckbox)
        {
            if (theCheckbox == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Enables OK only when all five validated boxes are white. Label boxes that are disabled
        /// are forced white by the Unchecked handler, so they never block OK. The IsEnabled checks
        /// leave the property untouched when it already has the wanted value.
        /// </summary>
        private void DetermineOK()
        {
            if ((I_Network_Timeout.Background == cWhite) 
                && (I_query_Batch_Size.Background == cWhite) 
                && (I_Display_SObjects_Batch_Size.Background == cWhite)
                && (I_Customize_Booleans_True.Background == cWhite)
                && (I_Customize_Booleans_False.Background == cWhite))
            {
                if (B_OK.IsEnabled == false)
                {
                    B_OK.IsEnabled = true;
                }
            }
            else
            {
                if (B_OK.IsEnabled == true)
                {
                    B_OK.IsEnabled = false;
                }
            }
        }

        private void I_Display_SObjects_Batch_Size_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting the whole value on focus lets typing replace it outright.
            I_Display_SObjects_Batch_Size.SelectAll();
        }
        private void I_Customize_Booleans_True_GotFocus(object sender, RoutedEventArgs e)
        {
            I_Customize_Booleans_True.SelectAll();
        }
        private void I_Customize_Booleans_False_GotFocus(object sender, RoutedEventArgs e)
        {
            I_Customize_Booleans_False.SelectAll();
        }
        private void I_Network_Timeout_GotFocus(object sender, RoutedEventArgs e)
        {
            I_Network_Timeout.SelectAll();
        }
        private void I_query_Batch_Size_GotFocus(object sender, RoutedEventArgs e)
        {
            I_query_Batch_Size.SelectAll();
        }

        private void I_Network_Timeout_TextChanged(object sender, TextChangedEventArgs e)
        {
            int tempInt;
            // Accepts whole numbers from 1 to 600: "600" is white, while "0", "601" or "abc" are
            // red.
            if ((int.TryParse(I_Network_Timeout.Text, out tempInt)) && (tempInt > 0) && (tempInt <= 600))
            {
                I_Network_Timeout.Background = cWhite;
            }
            else
            {
                I_Network_Timeout.Background = cRed;
            }

            DetermineOK();
        }

        private void I_query_Batch_Size_TextChanged(object sender, TextChangedEventArgs e)
        {
            int tempInt;
            // Accepts whole numbers from 1 to 2000.
            if ((int.TryParse(I_query_Batch_Size.Text, out tempInt)) && (tempInt > 0) && (tempInt <= 2000))
            {
                I_query_Batch_Size.Background = cWhite;
            }
            else
            {
                I_query_Batch_Size.Background = cRed;
            }

            DetermineOK();
        }

        private void I_Display_SObjects_Batch_Size_TextChanged(object sender, TextChangedEventArgs e)
        {
            int tempInt;
            // Accepts whole numbers from 1 to 100; for example "100" passes and "101" turns red.
            if ((int.TryParse(I_Display_SObjects_Batch_Size.Text, out tempInt)) && (tempInt > 0) && (tempInt <= 100))
            {
                I_Display_SObjects_Batch_Size.Background = cWhite;
            }
            else
            {
                I_Display_SObjects_Batch_Size.Background = cRed;
            }

            DetermineOK();
        }

        private void I_Customize_Booleans_Checked(object sender, RoutedEventArgs e)
        {
            I_Customize_Booleans_True.IsEnabled = true;
            I_Customize_Booleans_False.IsEnabled = true;
            // Turning customisation back on re-checks both labels, so an empty label turns red
            // again and disables OK.
            I_Customize_Booleans_True_DetermineColor();
            I_Customize_Booleans_False_DetermineColor();
            DetermineOK();
        }

        private void I_Customize_Booleans_Unchecked(object sender, RoutedEventArgs e)
        {
            I_Customize_Booleans_True.IsEnabled = false;
            I_Customize_Booleans_False.IsEnabled = false;
            // Disabled label boxes are marked valid so that an empty label does not block OK while
            // customisation is off.
            I_Customize_Booleans_True.Background = cWhite;
            I_Customize_Booleans_False.Background = cWhite;
            DetermineOK();
        }

        private void I_Customize_Booleans_True_TextChanged(object sender, TextChangedEventArgs e)
        {
            I_Customize_Booleans_True_DetermineColor();
            DetermineOK();
        }

        private void I_Customize_Booleans_True_DetermineColor()
        {
            // A label is valid when it has at least one character; whitespace counts.
            if (I_Customize_Booleans_True.Text.Length > 0)
            {
                I_Customize_Booleans_True.Background = cWhite;
            }
            else
            {
                I_Customize_Booleans_True.Background = cRed;
            }
        }

        private void I_Customize_Booleans_False_TextChanged(object sender, TextChangedEventArgs e)
        {
            I_Customize_Booleans_False_DetermineColor();
            DetermineOK();
        }

        private void I_Customize_Booleans_False_DetermineColor()
        {
            if (I_Customize_Booleans_False.Text.Length > 0)
            {
                I_Customize_Booleans_False.Background = cWhite;
            }
            else
            {
                I_Customize_Booleans_False.Background = cRed;
            }
        }

        /// <summary>
        /// The exclusions button can be used only while the picklist values tab is included; the
        /// constructor sets its initial state to match.
        /// </summary>
        private void I_Include_Tab_Picklist_Values_Checked(object sender, RoutedEventArgs e)
        {
            B_Picklist_Exclusions.IsEnabled = true;
        }

        private void I_Include_Tab_Picklist_Values_Unchecked(object sender, RoutedEventArgs e)
        {
            B_Picklist_Exclusions.IsEnabled = false;
        }

        private void B_Picklist_Exclusions_Click(object sender, RoutedEventArgs e)
        {
            // The nested dialog gets the working copy, which may still hold stale values for
            // fields edited here, because those fields are written from the controls only when
            // Answer is read.
            WindowPicklistExclusions dialog = new WindowPicklistExclusions(this, theSettings);

            if (dialog.ShowDialog() == true)
            {
                // When the exclusions dialog is accepted, its result replaces the working copy.
                // Answer later writes this window's control values onto that new object, so the
                // fields shown here still come from the controls.
                theSettings = dialog.Answer;
            }
        }
    }
}
