/*
 * Checks ViewModel's six visibility flags, which act as two columns of three panes. Opening a pane
 * shows it and collapses the others in its column, while the other column is left as it is.
 * PropertyChanged must fire only for flags whose value changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Demo.ViewModels;
using Xunit;

namespace Demo.Tests
{
    public class ViewModelTests
    {
        private const Visibility Shown = Visibility.Visible;
        private const Visibility Hidden = Visibility.Collapsed;

        /// <summary>
        /// The first three flags form the database column and the last three form the selected
        /// column.
        /// </summary>
        private static Visibility[] Flags(ViewModel viewModel)
        {
            return new[]
            {
                viewModel.BDVisibility, viewModel.DWOpDBVisibility, viewModel.DWHSEDBVisibility,
                viewModel.SelVisibility, viewModel.DWOpSelVisibility, viewModel.DWHSESelVisibility
            };
        }

        [Fact]
        public void OpeningAPaneShowsItAndCollapsesTheOthersOfItsColumnOnly()
        {
            ViewModel viewModel = new ViewModel();
            List<string> raised = new List<string>();
            viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
            // At start, only the first pane of each column is shown.
            Assert.Equal(new[] { Shown, Hidden, Hidden, Shown, Hidden, Hidden }, Flags(viewModel));

            viewModel.OpenDWOpDBCommand.Execute(null);
            Assert.Equal(new[] { Hidden, Shown, Hidden, Shown, Hidden, Hidden }, Flags(viewModel));
            // Only the two flags that changed raise notifications, because DWHSEDBVisibility was
            // already collapsed. Sorting the names means the order they were raised in does not
            // matter.
            Assert.Equal(new[] { "BDVisibility", "DWOpDBVisibility" },
                raised.Where(name => name.EndsWith("Visibility")).OrderBy(name => name));

            viewModel.OpenBDCommand.Execute(null);
            Assert.Equal(new[] { Shown, Hidden, Hidden, Shown, Hidden, Hidden }, Flags(viewModel));

            raised.Clear();
            // Opening a pane that is already shown must raise no notifications at all.
            viewModel.OpenBDCommand.Execute(null);
            Assert.Empty(raised);
        }
    }
}
