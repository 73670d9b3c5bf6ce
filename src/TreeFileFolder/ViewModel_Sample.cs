/*
 * A view model that holds a list of root entries and the currently selected entry, and reports
 * selection changes through the base class's property-change notification.
 */
namespace TreeFileFolder
{
    using System.Collections.Generic;

    using Telerik.Windows.Controls;

    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {
            RootCollection = new List<Entry>();
        }

        private Entry selItem;
        private List<Entry> rootCollection;

        public List<Entry> RootCollection
        {
            get => rootCollection;
            set => rootCollection = value;
        }

        public Entry SelItem
        {
            get
            {
                return selItem;
            }
            set
            {
                selItem = value;
                // The notification is raised on every assignment, even when the same entry is set
                // again, so bound views are told each time.
                OnPropertyChanged("SelItem");
            }
        }

    }
}
