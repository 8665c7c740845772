/*
 * Controls which panels are shown, in two independent groups of three: BD, DWOpDB and DWHSEDB, and
 * Sel, DWOpSel and DWHSESel. Each Open method shows its own panel and collapses the other two in
 * its group, and does nothing when its panel is already visible. Going through these methods
 * therefore keeps exactly one panel visible per group, starting with BD and Sel. Each visibility
 * setter also raises a change for its command property.
 */
using System.Windows;
using System.Windows.Input;
using Demo.Commands;
using System.ComponentModel;

namespace Demo.ViewModels
{
    public class ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// BD starts visible, which makes it the panel shown first in the first group.
        /// </summary>
        private Visibility _BD = Visibility.Visible;

        /// <summary>
        /// A new RelayCommand is created on every read. It always reports that it can execute, so
        /// the visibility check in OpenBD is what keeps repeated clicks from doing anything.
        /// </summary>
        public ICommand OpenBDCommand
        {
            get { return new RelayCommand(OpenBD); }
        }

        internal void OpenBD()
        {
            if (BDVisibility == Visibility.Collapsed)
            {
                BDVisibility = Visibility.Visible;
                DWOpDBVisibility = Visibility.Collapsed;
                DWHSEDBVisibility = Visibility.Collapsed;
            }
        }

        public Visibility BDVisibility
        {
            get { return _BD; }
            set
            {
                // The equality guard keeps the Open methods from raising change notifications for
                // panels that are already collapsed.
                if (_BD == value) return;
                _BD = value;
                // Announcing the command property makes bound controls read the getter again and
                // receive a fresh command object before the visibility itself is announced.
                OnPropertyChanged("OpenBDCommand");
                OnPropertyChanged("BDVisibility");
            }
        }



        /// <summary>
        /// Second panel of the first group, hidden until OpenDWOpDB runs.
        /// </summary>
        private Visibility _DWOpDB = Visibility.Collapsed;

        public ICommand OpenDWOpDBCommand
        {
            get { return new RelayCommand(OpenDWOpDB); }
        }

        internal void OpenDWOpDB()
        {
            // Example: from the start state, this makes DWOpDB visible and collapses BD, while
            // DWHSEDB stays collapsed and its setter raises nothing.
            if (DWOpDBVisibility == Visibility.Collapsed)
            {
                DWOpDBVisibility = Visibility.Visible;
                BDVisibility = Visibility.Collapsed;
                DWHSEDBVisibility = Visibility.Collapsed;
            }
        }

        public Visibility DWOpDBVisibility
        {
            get { return _DWOpDB; }
            set
            {
                if (_DWOpDB == value) return;
                _DWOpDB = value;
                OnPropertyChanged("OpenDWOpDBCommand");
                OnPropertyChanged("DWOpDBVisibility");
            }
        }


        /// <summary>
        /// Third panel of the first group, also hidden at start.
        /// </summary>
        private Visibility _DWHSEDB = Visibility.Collapsed;

        public ICommand OpenDWHSEDBCommand
        {
            get { return new RelayCommand(OpenDWHSEDB); }
        }

        internal void OpenDWHSEDB()
        {
            if (DWHSEDBVisibility == Visibility.Collapsed)
            {
                DWHSEDBVisibility = Visibility.Visible;
                BDVisibility = Visibility.Collapsed;
                DWOpDBVisibility = Visibility.Collapsed;
            }
        }

        public Visibility DWHSEDBVisibility
        {
            get { return _DWHSEDB; }
            set
            {
                if (_DWHSEDB == value) return;
                _DWHSEDB = value;
                OnPropertyChanged("OpenDWHSEDBCommand");
                OnPropertyChanged("DWHSEDBVisibility");
            }
        }




        /// <summary>
        /// Sel starts visible and leads the second group, which changes independently of the first:
        /// opening a panel in this group never touches BD, DWOpDB or DWHSEDB.
        /// </summary>
        private Visibility _Sel = Visibility.Visible;

        public ICommand OpenSelCommand
        {
            get { return new RelayCommand(OpenSel); }
        }

        internal void OpenSel()
        {
            if (SelVisibility == Visibility.Collapsed)
            {
                SelVisibility = Visibility.Visible;
                DWOpSelVisibility = Visibility.Collapsed;
                DWHSESelVisibility = Visibility.Collapsed;
            }
        }

        public Visibility SelVisibility
        {
            get { return _Sel; }
            set
            {
                if (_Sel == value) return;
                _Sel = value;
                OnPropertyChanged("OpenSelCommand");
                OnPropertyChanged("SelVisibility");
            }
        }



        private Visibility _DWOpSel = Visibility.Collapsed;

        public ICommand OpenDWOpSelCommand
        {
            get { return new RelayCommand(OpenDWOpSel); }
        }

        internal void OpenDWOpSel()
        {
            // Does nothing if DWOpSel is already shown. Otherwise DWOpSel becomes the only visible
            // panel of the second group.
            if (DWOpSelVisibility == Visibility.Collapsed)
            {
                DWOpSelVisibility = Visibility.Visible;
                SelVisibility = Visibility.Collapsed;
                DWHSESelVisibility = Visibility.Collapsed;
            }
        }

        public Visibility DWOpSelVisibility
        {
            get { return _DWOpSel; }
            set
            {
                if (_DWOpSel == value) return;
                _DWOpSel = value;
                OnPropertyChanged("OpenDWOpSelCommand");
                OnPropertyChanged("DWOpSelVisibility");
            }
        }


        /// <summary>
        /// Third panel of the second group, hidden at start.
        /// </summary>
        private Visibility _DWHSESel = Visibility.Collapsed;

        public ICommand OpenDWHSESelCommand
        {
            get { return new RelayCommand(OpenDWHSESel); }
        }

        internal void OpenDWHSESel()
        {
            if (DWHSESelVisibility == Visibility.Collapsed)
            {
                DWHSESelVisibility = Visibility.Visible;
                SelVisibility = Visibility.Collapsed;
                DWOpSelVisibility = Visibility.Collapsed;
            }
        }

        public Visibility DWHSESelVisibility
        {
            get { return _DWHSESel; }
            set
            {
                if (_DWHSESel == value) return;
                _DWHSESel = value;
                OnPropertyChanged("OpenDWHSESelCommand");
                OnPropertyChanged("DWHSESelVisibility");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the event to a local first means that a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
