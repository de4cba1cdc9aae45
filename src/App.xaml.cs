using System.Windows;

namespace Salesforce_Data_Dictionary_Creator
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
