using System.Windows;

namespace Salesforce_Data_Dictionary_Creator
{
    public partial class WindowLicenseAgreement : Window
    {
        public WindowLicenseAgreement()
        {
            InitializeComponent();
        }

        private void B_Agree_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window; Disagree relies on IsCancel to close with
            // false.
            this.DialogResult = true;
        }

        // Enable the 'Agree' button again when they scroll all the way to the bottom of the license text
        private void S_Scroller_Scrolled(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            var _Offset = S_Scroller.VerticalOffset;
            var _MaxScroll = S_Scroller.ScrollableHeight;
            // Agree stays enabled once set, scrolling back up never disables it. A text too short
            // to scroll reports no scroll range, so it counts as read.
            if ((_MaxScroll < 0) | (_Offset == _MaxScroll))
            { // ScrollableHeight is set to -1 if there are not enough lines to scroll
                B_Agree.IsEnabled = true;
            }
        }

    }
}
