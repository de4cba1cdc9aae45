/*
 * Collects a field name and an object name from two text boxes, returned by GetField and GetObject
 * as empty strings when a box or its text is null. Only the field box is checked: each change to
 * it paints it white when non-empty and red when empty. DetermineOK then enables OK only while
 * that background is the white brush, so the object box may be left empty. Clicking OK sets
 * DialogResult to true.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for WindowInputFieldExclusion.xaml
    /// </summary>
    public partial class WindowInputFieldExclusion : Window
    {
        private SolidColorBrush cRed = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
        private SolidColorBrush cWhite = Brushes.White;

        public WindowInputFieldExclusion(Window owner)
        {
            InitializeComponent();

            this.Owner = owner;
            // Evaluated before any edit, so OK starts enabled only if the field box's initial
            // background is the same white brush.
            DetermineOK();
            this.I_Input_Field.Focus();
        }

        private void B_OK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        public String GetField
        {
            get
            {
                if (this.I_Input_Field == null)
                    return "";

                if (this.I_Input_Field.Text == null)
                    return "";

                return this.I_Input_Field.Text;
            }
        }

        public String GetObject
        {
            get
            {
                if (this.I_Input_Object == null)
                    return "";

                if (this.I_Input_Object.Text == null)
                    return "";

                return this.I_Input_Object.Text;
            }
        }

        private void DetermineOK()
        {
            // Brush does not overload equality, so this compares references, and any other white
            // brush instance would count as not white and disable OK.
            if (this.I_Input_Field.Background == this.cWhite)
            {
                if (!this.B_OK.IsEnabled)
                    this.B_OK.IsEnabled = true;
            }
            else
            {
                if (this.B_OK.IsEnabled)
                    this.B_OK.IsEnabled = false;
            }
        }

        private void I_Input_Field_TextChanged(object sender, TextChangedEventArgs e)
        {
            I_Input_Field_DetermineColor();
            DetermineOK();
        }

        private void I_Input_Field_DetermineColor()
        {
            if (this.I_Input_Field.Text.Length > 0)
                this.I_Input_Field.Background = this.cWhite;
            else
                this.I_Input_Field.Background = this.cRed;
        }
    }
}
