/*
 * Asks the user for one line of text and exposes it through Answer, which returns an empty string
 * when the box or its text is null. Each text change recolors the input box, white when it holds
 * text and red when it is empty. DetermineOK then enables the OK button only while the background
 * is the white brush, so an empty answer can't be confirmed with that button. Clicking OK sets
 * DialogResult to true.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for WindowInput.xaml
    /// </summary>
    public partial class WindowInput : Window
    {
        private SolidColorBrush cRed = new SolidColorBrush(Color.FromArgb(255, 255, 0, 0));
        /// <summary>
        /// Kept as the exact brush instance assigned to the box, because DetermineOK matches the
        /// background against it by reference.
        /// </summary>
        private SolidColorBrush cWhite = Brushes.White;

        public WindowInput(Window owner, String WindowTitle, String Question)
        {
            InitializeComponent();

            this.Owner = owner;
            this.Title = WindowTitle;
            this.I_Question.Text = Question;
            // Runs before any text change, so OK starts enabled only if the box's initial
            // background is this same white brush instance.
            DetermineOK();
            this.I_Input.Focus();
        }

        public WindowInput(Window owner, String WindowTitle, String Question, String DefaultAnswer)
        {
            InitializeComponent();

            this.Owner = owner;
            this.Title = WindowTitle;
            this.I_Question.Text = Question;
            DetermineOK();
            this.I_Input.Text = DefaultAnswer;
            this.I_Input.Focus();
            // Selecting the default answer lets the user replace it just by typing.
            this.I_Input.SelectAll();
        }

        public String Answer
        {
            get
            {
                if (this.I_Input == null)
                    return "";

                if (this.I_Input.Text == null)
                    return "";

                return this.I_Input.Text;
            }
        }

        private void B_OK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void DetermineOK()
        {
            if (this.I_Input.Background == this.cWhite)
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

        private void I_Input_TextChanged(object sender, TextChangedEventArgs e)
        {
            I_Input_DetermineColor();
            DetermineOK();
        }

        private void I_Input_DetermineColor()
        {
            if (this.I_Input.Text.Length > 0)
                this.I_Input.Background = this.cWhite;
            else
                this.I_Input.Background = this.cRed;
        }
    }
}
