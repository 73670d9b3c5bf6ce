/*
 * Builds a fixed sample tree of folders and files in code and binds it to the page's Tree control.
 * It also supplies a template selector that picks a folder template or a file template for each
 * item. The MainPage constructor loads the XAML first, so Tree exists, and then fills it. The
 * selector's two templates are assigned from outside and chosen by each Entry's IsDirectory flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using Telerik.Windows.Controls;

namespace TreeFileFolder
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            // Must come after InitializeComponent, which creates the Tree element that
            // LoadTreeData assigns to.
            LoadTreeData();
        }

        /// <summary>
        /// Creates five top-level folders and then three top-level files, so the root holds 8
        /// items. Each folder gets four child folders and two files, so it holds 6 items. Each
        /// child folder holds two subfolders and two files. That gives 5 × 23 + 3 = 118 entries in
        /// all.
        /// </summary>
        private void LoadTreeData()
        {
            ObservableCollection<Entry> fileFolder = new ObservableCollection<Entry>();

            for (int i = 0;i < 5;i++)
            {
                Entry folder = new Entry()
                {
                    Name = "Folder" + i,
                    Description = "Description" + i,
                    IsDirectory = true,
                    PathToFile = @"C:\Folder" + i,
                    ImgSource = new Uri("Images/folder32.png", UriKind.Relative)
                };

                for (int j = 0; j < 4; j++)
                {
                    Entry childFolder = new Entry()
                    {
                        Name = "ChildFolder" + j,
                        Description = "ChildFolder" + j,
                        IsDirectory = true,
                        PathToFile = @"C:\Folder\ChildFolder" + j,
                        ImgSource = new Uri("Images/folder32.png", UriKind.Relative)
                    };

                    for (int k = 0; k < 2; k++)
                    {
                        // Names and paths here carry only the loop index k. The same strings
                        // therefore recur under every child folder of every top folder, and
                        // nothing in this code keys on them.
                        Entry grandChild = new Entry()
                        {
                            Name = "ChildFolder" + k,
                            Description = "ChildFolder" + k,
                            IsDirectory = true,
                            PathToFile = @"C:\Folder\ChildFolder\GrandChild" + k,
                            ImgSource = new Uri("Images/folder32.png", UriKind.Relative)
                        };
                        childFolder.Entries.Add(grandChild);
                    }

                    // Files are added after the subfolders, so each child folder lists its two
                    // folders before its two files.
                    for (int l = 0; l < 2; l++)
                    {
                        Entry file = new Entry()
                        {
                            Name = "GrandChildFile" + l,
                            Description = "Description" + l,
                            PathToFile = @"C:\Folder\ChildFolder\GrandChildFile" + l,
                            IsDirectory = false,
                            ImgSource = new Uri("Images/file32.png", UriKind.Relative)
                        };
                        childFolder.Entries.Add(file);
                    }

                    folder.Entries.Add(childFolder);
                }

                for (int m = 0; m < 2; m++)
                {
                    Entry file = new Entry()
                    {
                        Name = "ChildFile" + m,
                        Description = "Description" + m,
                        PathToFile = @"C:\Folder\ChildFile" + m,
                        IsDirectory = false,
                        ImgSource = new Uri("Images/file32.png", UriKind.Relative)
                    };
                    folder.Entries.Add(file);
                }

                fileFolder.Add(folder);
            }

            // Added after the folder loop, so these three files follow all five folders at root
            // level.
            for (int i = 0; i < 3; i++)
            {
                Entry file = new Entry()
                {
                    Name = "File" + i,
                    Description = "Description" + i,
                    PathToFile = @"C:\File" + i,
                    IsDirectory = false,
                    ImgSource = new Uri("Images/file32.png", UriKind.Relative)
                };

                fileFolder.Add(file);
            }


            // The whole tree is built before this assignment, so the control gets it complete in
            // one step. The collections stay observable, so later changes to them raise change
            // events.
            Tree.ItemsSource = fileFolder;
        }
    }

    /// <summary>
    /// Both templates start unset. Whichever one is chosen before it is assigned comes back as
    /// null.
    /// </summary>
    public class TemplateSelector : DataTemplateSelector
        {
            private DataTemplate fileTemplate;

            public DataTemplate FileTemplate
            {
                get
                {
                    return this.fileTemplate;
                }
                set
                {
                    this.fileTemplate = value;
                }

            }

            private DataTemplate directoryTemplate;

            public DataTemplate DirectoryTemplate
            {
                get
                {
                    return this.directoryTemplate;
                }
                set
                {
                    this.directoryTemplate = value;
                }

            }

            /// <summary>
            /// Every item must be an Entry, since the cast result is dereferenced without a check.
            /// An entry with IsDirectory true gets DirectoryTemplate, and an entry with it false
            /// gets FileTemplate.
            /// </summary>
            public override DataTemplate SelectTemplate(Object item, DependencyObject container)
            {
                if ((item as Entry).IsDirectory == true)
                {
                    return DirectoryTemplate;
                }
                else if ((item as Entry).IsDirectory == false)
                {
                    return FileTemplate;
                }
                return FileTemplate;
            }
        }
}
