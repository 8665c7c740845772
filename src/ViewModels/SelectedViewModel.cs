/*
 * Holds the items currently checked in the database list. Property objects add and remove
 * themselves from its Items, and their scores use its count.
 */
using System.ComponentModel;

namespace Demo.ViewModels
{
    public class SelectedViewModel : Demo.Models.ObservableCollection, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
