/*
 * Code-behind for the selected-items control. Besides loading its markup, it scrolls the sending
 * ScrollViewer by the wheel delta itself and marks the event handled.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Demo.Views
{
    /// <summary>
    /// Interaction logic for SelectedUC.xaml
    /// </summary>
    public partial class SelectedUC : UserControl
    {
        public SelectedUC()
        {
            InitializeComponent();
        }

        private void UIElement_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The cast throws if this handler is attached to anything other than a ScrollViewer.
            var scrollViewer = (ScrollViewer)sender;

            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
            e.Handled = true;
        }
    }
}
