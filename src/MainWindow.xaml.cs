/*
 * Builds the main window. The window itself binds to ViewModel for panel visibility, and the two
 * list controls get their own view models, which share one SelectedViewModel instance.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Demo.ViewModels;

namespace Demo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        public MainWindow()
        {
            InitializeComponent();

            //ViewModel
            this.DataContext = new ViewModel();

            //Views
            SelectedViewModel selectedViewModel = new SelectedViewModel();

            // Passing the same instance that is bound to the selected control is what lets items
            // checked in the database list appear there.
            DatabaseViewModel databaseViewModel = new DatabaseViewModel(selectedViewModel);

            this._DatabaseUC.DataContext = databaseViewModel;
            this._SelectedUC.DataContext = selectedViewModel;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private void UIElement_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var scrollViewer = (ScrollViewer)sender;

            // Delta is positive when the wheel rolls up, so subtracting it moves the offset up.
            // Handling the event keeps inner controls from scrolling as well.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }
    }
}
