using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Silverlight;
using Telerik.Windows.Controls;
using Xunit;

namespace TreeFileFolder.Tests
{
    public class TreeFileFolderTests
    {
        [Fact]
        public void StartShowsTheFileSystemTree()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            App app = new App();

            Plugin.Run(app);

            // TrimEnd drops the final line break so Split leaves no empty last entry; each level
            // down adds two spaces of indent.
            string[] lines = output.ToString().TrimEnd().Split(Environment.NewLine);
            Assert.Equal(118, lines.Length);
            // The top level is Folder0 to Folder4, then File0 to File2; the bracketed part is how
            // the stub Image prints its Source.
            string[] folders = Enumerable.Range(0, 5).Select(i => "[Images/folder32.png] Folder" + i).ToArray();
            string[] files = Enumerable.Range(0, 3).Select(i => "[Images/file32.png] File" + i).ToArray();
            Assert.Equal(folders.Concat(files), lines.Where(line => !line.StartsWith(" ")));
            Assert.Equal(
                new[]
                {
                    "  [Images/folder32.png] ChildFolder0",
                    "    [Images/folder32.png] ChildFolder0",
                    "    [Images/folder32.png] ChildFolder1",
                    "    [Images/file32.png] GrandChildFile0",
                    "    [Images/file32.png] GrandChildFile1",
                    "  [Images/folder32.png] ChildFolder1"
                },
                lines.Skip(1).Take(6));
            MainPage page = (MainPage)app.RootVisual;
            TemplateSelector selector = (TemplateSelector)page.FindName("FileFolderSelector");
            RadTreeView tree = (RadTreeView)page.FindName("Tree");
            // Each read of Items builds new containers, so only the templates are compared by
            // identity; Items[0].Items[0].Items[2] is GrandChildFile0, after two child folders,
            // and Items[5] is File0, after five folders.
            Assert.Same(selector.DirectoryTemplate, tree.Items[0].HeaderTemplate);
            Assert.Same(selector.DirectoryTemplate, tree.Items[0].Items[0].Items[0].HeaderTemplate);
            Assert.Same(selector.FileTemplate, tree.Items[0].Items[0].Items[2].HeaderTemplate);
            Assert.Same(selector.FileTemplate, tree.Items[5].HeaderTemplate);
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePage()
        {
            StringWriter error = new StringWriter();
            Console.SetError(error);
            Console.SetOut(new StringWriter());
            App app = new App();
            // Plugin.Call catches this, raises UnhandledException and rethrows unless it is
            // handled, so Run returning at all already shows it was handled.
            app.Startup += (sender, e) => throw new InvalidOperationException("a \"b\"\r\nc");
            ApplicationUnhandledExceptionEventArgs reported = null;
            app.UnhandledException += (sender, e) => reported = e;

            Plugin.Run(app);

            Assert.True(reported.Handled);
            // Double quotes in the message become single quotes and the line break becomes a
            // backslash-n escape, followed by the stack trace.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc   at ", error.ToString());
            Assert.EndsWith("\");" + Environment.NewLine, error.ToString());
        }

        [Fact]
        public void FileFolderSelectorPicksTheApplicationTemplates()
        {
            App app = new App();
            FileFolderSelector selector = new FileFolderSelector();
            FileProperty file = new FileProperty { Name = "notes.txt" };
            FolderProperty folder = new FolderProperty { Name = "Docs" };
            folder.AllChildren.Add(file);

            Assert.Same(app.Resources["fileTemplate"], selector.SelectTemplate(file, null));
            Assert.Same(app.Resources["folderTemplate"], selector.SelectTemplate(folder, null));
            RadTreeView tree = new RadTreeView { ItemTemplateSelector = selector, ItemsSource = new[] { folder } };
            Assert.Equal("Docs" + Environment.NewLine + "  notes.txt", tree.ToString());
        }

        [Fact]
        public void SettingSelItemRaisesPropertyChanged()
        {
            MainViewModel model = new MainViewModel();
            List<string> changed = new List<string>();
            model.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            model.SelItem = new Entry();

            Assert.Equal(new[] { "SelItem" }, changed);
        }
    }
}
