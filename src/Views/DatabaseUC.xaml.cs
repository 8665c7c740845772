using System.Windows.Controls;

namespace Demo.Views
{
    /// <summary>
    /// Interaction logic for DatabaseUC.xaml
    /// </summary>
    public partial class DatabaseUC : UserControl
    {
        /// <summary>
        /// MainWindow sets the DataContext to a DatabaseViewModel. The XAML binds its ItemsSorted.
        /// </summary>
        public DatabaseUC()
        {
            this.InitializeComponent();
        }
    }
}
