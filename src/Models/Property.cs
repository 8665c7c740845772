/*
 * Represents one gradable list item whose check box drives membership in a shared
 * SelectedViewModel list. Checking adds the item to that list and unchecking removes it. Changing
 * the grade recomputes the score from the number of items selected at that moment. Every setter
 * skips equal values and then raises PropertyChanged, so bindings update only on real changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Demo.ViewModels;

namespace Demo.Models
{
    public class Property : INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _itemIsChecked;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _itemName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<decimal> _itemGrades;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _itemGrade;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _itemScore;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SelectedViewModel _SelectedViewModelObj;
        
        /// <summary>
        /// Holds an even share of 100 for each selected item. It is recalculated only when the
        /// grade changes, and with an empty selected list it keeps its previous value, which is
        /// zero at first.
        /// </summary>
        public decimal ItemMaxScore;
        public decimal TotalScore; 



        public bool ItemIsChecked
        {
            get { return _itemIsChecked; }
            set
            {
                // Returning early on an unchanged value keeps the item from being added to or
                // removed from the selected list twice.
                if (_itemIsChecked == value) return;
                _itemIsChecked = value;
                // The field must be set first because OnItemIsCheckedChanged reads ItemIsChecked
                // to choose between add and remove.
                OnItemIsCheckedChanged();
                OnPropertyChanged("ItemIsChecked");
            }
        }
        public string ItemName
        {
            get { return _itemName; }
            set
            {
                if (string.Equals(_itemName, value, StringComparison.Ordinal)) return;
                _itemName = value;
                OnPropertyChanged("ItemName");
            }
        }
        public List<decimal> ItemGrades
        {
            get { return _itemGrades; }
            set
            {
                if (Equals(_itemGrades, value)) return;
                _itemGrades = value;
                OnPropertyChanged("ItemGrades");
            }
        }

        public decimal ItemGrade
        {
            get { return _itemGrade; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_itemGrade, value)) return;
                _itemGrade = value;
                OnItemGradeChanged();
                OnPropertyChanged("ItemGrade");
            }
        }

        public decimal ItemScore
        {
            get { return _itemScore; }
            set
            {
                if (EqualityComparer<decimal>.Default.Equals(_itemScore, value)) return;
                _itemScore = value;
                OnPropertyChanged("ItemScore");
            }
        }

        public SelectedViewModel SelectedViewModelObj
        {
            get { return _SelectedViewModelObj; }
            set
            {
                if (Equals(_SelectedViewModelObj, value)) return;
                _SelectedViewModelObj = value;
                OnPropertyChanged("SelectedViewModelObj");
            }
        }

        /// <summary>
        /// Values go through the setters. ItemGrade is assigned before SelectedViewModelObj, and a
        /// grade of 0 equals the field's default, so that setter returns early and
        /// OnItemGradeChanged does not run during construction.
        /// </summary>
        public Property(string itemName, List<decimal> itemGrades, decimal itemGrade, decimal itemScore,
            SelectedViewModel selectedViewModel)
        {
            ItemName = itemName;
            ItemGrades = itemGrades;
            ItemGrade = itemGrade;
            ItemScore = itemScore;
            SelectedViewModelObj = selectedViewModel;
        }

        public void OnItemIsCheckedChanged()
        {
            if (ItemIsChecked)
            {
                SelectedViewModelObj.Items.Add(this);
            }
            else
            {
                SelectedViewModelObj.Items.Remove(this);
            }
        }

        public void OnItemGradeChanged()
        {
            // Example: with 4 selected items, ItemMaxScore is 1/4*100 = 25, so grades 0, 1, 2 and
            // 3 give scores of 0, 15, 20 and 25.
            if (SelectedViewModelObj.Items.Count != 0)
                ItemMaxScore = 1 / Convert.ToDecimal(SelectedViewModelObj.Items.Count) * 100;

            // Grades outside 0 to 3 leave ItemScore unchanged.
            if (ItemGrade == 0)
            {
                ItemScore = 0;
            }
            else if (ItemGrade == 1)
            {
                ItemScore = ItemMaxScore * 6 / 10;
            }
            else if (ItemGrade == 2)
            {
                ItemScore = ItemMaxScore * 8 / 10;
            }
            else if (ItemGrade == 3)
            {
                ItemScore = ItemMaxScore * 1;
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
