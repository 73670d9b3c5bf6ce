/*
 * Defines a plain data node for a file-and-folder tree. Each Entry holds a name, a description, an
 * image URI, a directory flag, a path and a collection of child entries. The properties raise no
 * change notifications of their own. Only the child collection, being observable, reports items
 * added to it or removed from it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace TreeFileFolder
{
    public class Entry
    {
        string name;
        string description;
        Uri imgSource;
        bool isDirectory;
        string pathToFile;
        ObservableCollection<Entry> entries;

        public Entry()
        {
            // Created here so a newly built Entry can take children at once, as the tree builder
            // does. The Entries setter can still replace this collection afterwards.
            this.entries = new ObservableCollection<Entry>();
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public Uri ImgSource
        {
            get
            {
                return imgSource;
            }
            set
            {
                imgSource = value;
            }
        }

        public bool IsDirectory
        {
            get
            {
                return isDirectory;
            }
            set
            {
                isDirectory = value;
            }
        }

        public string PathToFile
        {
            get
            {
                return pathToFile;
            }
            set
            {
                pathToFile = value;
            }
        }

        /// <summary>
        /// A leaf file entry still carries an empty collection. IsDirectory, not this collection's
        /// count, marks whether an item is a folder.
        /// </summary>
        public ObservableCollection<Entry> Entries
        {
            get
            {
                return this.entries;
            }
            set
            {
                this.entries = value;
            }
        }
    }
}
