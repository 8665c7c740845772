using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Data;

namespace Demo.Models
{
    /// <summary>
    /// Base for both list view models. The first read of Items or ItemsSorted creates both
    /// together, so ItemsSorted is never null.
    /// </summary>
    public class ObservableCollection
    {
        private ObservableCollection<Property> _Items;
        private ICollectionView _ItemsSorted;

        public ObservableCollection<Property> Items
        {
            get
            {
                if (_Items == null)
                {
                    _Items = new ObservableCollection<Property>();
                    _ItemsSorted = CollectionViewSource.GetDefaultView(_Items);
                    // Ascending by ItemName. This is the collection's default view, so every
                    // binding to it shares this order.
                    _ItemsSorted.SortDescriptions.Add(new SortDescription { PropertyName = "ItemName" });
                }
                return _Items;
            }
        }

        public ICollectionView ItemsSorted
        {
            get { _ = Items; return _ItemsSorted; }
        }
    }
}
