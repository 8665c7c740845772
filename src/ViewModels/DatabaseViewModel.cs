/*
 * Builds the database list by reading a text file one line at a time. Each line becomes an
 * unchecked item with grade and score 0, tied to the shared SelectedViewModel. The two commands
 * check or uncheck every item, and each item's setter then adds it to or removes it from the
 * selected list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Input;
using Demo.Commands;
using Demo.Models;

namespace Demo.ViewModels
{
    public class DatabaseViewModel : Demo.Models.ObservableCollection, INotifyPropertyChanged
    {
        public DatabaseViewModel(SelectedViewModel selectedViewModel)
        {
            string line;
            // All items share this one list of allowed grades, 0 through 3.
            List<decimal> itemGrades = new List<decimal>();

            itemGrades.Add(0);
            itemGrades.Add(1);
            itemGrades.Add(2);
            itemGrades.Add(3);

            // The relative path is resolved against the process's working directory, and the
            // constructor throws if the file cannot be opened.
            StreamReader file = new StreamReader(@".\Database\Database_Default.txt");

            while ((line = file.ReadLine()) != null)
            {
                // Empty lines still become items, with an empty name.
                Items.Add(new Property(line, itemGrades, 0, 0, selectedViewModel));
            }
            file.Close();
        }

        public ICommand SelectAllBDCommand
        {
            get { return new RelayCommand(SelectAllBD); }
        }

        internal void SelectAllBD()
        {
            foreach (Property value in Items)
            {
                value.ItemIsChecked = true;
            }
        }
        public ICommand SelectNoneBDCommand
        {
            get { return new RelayCommand(SelectNoneBD); }
        }

        internal void SelectNoneBD()
        {
            foreach (Property value in Items)
            {
                value.ItemIsChecked = false;
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
