/*
 * Plain data classes describe a mobile item and a tree of property nodes, and a template selector
 * chooses how tree nodes are shown. Mobile and FolderProperty create their collections in their
 * constructors, so those start empty rather than null. FolderProperty keeps subfolders, files and
 * a combined child list as three separate collections. FileFolderSelector gives FileProperty items
 * a file template and every other item a folder template.
 */
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;
using System.Windows;

namespace TreeFileFolder
{
    public class Mobile
    {
        /// <summary>
        /// Collections are created up front so callers can add items straight away; Price and
        /// ModelName stay null until assigned.
        /// </summary>
        public Mobile()
        {
            this.Folders = new ObservableCollection<PropertyItem>();
            this.Sims = new ObservableCollection<PropertyItem>();
            this.AllProperties = new ObservableCollection<PropertyItem>();
        }
        private PropertyItem price;
        public PropertyItem Price
        {
            get { return price; }
            set { price = value; }
        }
        private PropertyItem modelName;
        public PropertyItem ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Setters replace the whole collection without raising any change notification, because
        /// Mobile implements no property change interface; only changes made inside the current
        /// ObservableCollection are announced.
        /// </summary>
        private ObservableCollection<PropertyItem> folders;
        public ObservableCollection<PropertyItem> Folders
        {
            get { return folders; }
            set { folders = value; }
        }
        private ObservableCollection<PropertyItem> sims;
        public ObservableCollection<PropertyItem> Sims
        {
            get { return sims; }
            set { sims = value; }
        }
        private ObservableCollection<PropertyItem> allProperties;
        public ObservableCollection<PropertyItem> AllProperties
        {
            get { return allProperties; }
            set { allProperties = value; }
        }
    }
    public class Sim
    {
    }

    public class PropertyItem
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }

    public class PriceProperty : PropertyItem
    {
        private double price;
        public double Price
        {
            get { return price; }
            set { price = value; }
        }
    }
    public class NameProperty : PropertyItem
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

    }
    public class FolderProperty : PropertyItem
    {
        public FolderProperty()
        {
            this.Folders = new ObservableCollection<FolderProperty>();
            this.Files = new ObservableCollection<FileProperty>();
            // AllChildren is a separate collection, so adding to Folders or Files does not add to
            // it; each list must be filled on its own.
            this.AllChildren = new ObservableCollection<PropertyItem>();
        }

        private ObservableCollection<FolderProperty> folders;

        public ObservableCollection<FolderProperty> Folders
        {
            get { return folders; }
            set { folders = value; }
        }
        private ObservableCollection<FileProperty> files;

        public ObservableCollection<FileProperty> Files
        {
            get { return files; }
            set { files = value; }
        }

        private ObservableCollection<PropertyItem> allChildren;

        public ObservableCollection<PropertyItem> AllChildren
        {
            get
            {
                return allChildren;
            }
            set { allChildren = value; }
        }
    }
    public class SimsProperty : PropertyItem
    {

    }
    public class FileProperty : PropertyItem
    {
    }
    public class FileFolderSelector : DataTemplateSelector
    {
        /// <summary>
        /// Any item that isn't a FileProperty, including null or a plain PropertyItem, gets the
        /// folder template.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is FileProperty)
            {
                // The template is looked up by key in the application resources on each call; the
                // as cast yields null if that entry isn't a DataTemplate.
                return Application.Current.Resources["fileTemplate"] as DataTemplate;
            }
            else
            {
                return Application.Current.Resources["folderTemplate"] as DataTemplate;
            }
        }
    }
}
