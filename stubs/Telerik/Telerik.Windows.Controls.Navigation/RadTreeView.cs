// Stand-in for Telerik RadControls for Silverlight: RadTreeView of Telerik.Windows.Controls.Navigation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadTreeView : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public DataTemplateSelector ItemTemplateSelector { get; set; }

        public List<RadTreeViewItem> Items
        {
            // Builds new containers on every read, where Telerik's ItemsControl lists the source's
            // data items.
            get { return this.Generate(this.ItemsSource); }
        }

        /// <summary>
        /// Renders headers as text, indenting two spaces per level.
        /// </summary>
        public override string ToString()
        {
            return string.Join(Environment.NewLine, Lines(this.Items, string.Empty));
        }

        private static IEnumerable<string> Lines(List<RadTreeViewItem> items, string indent)
        {
            return items.SelectMany(item => Lines(item.Items, indent + "  ").Prepend(indent + item.Header));
        }

        private List<RadTreeViewItem> Generate(IEnumerable source)
        {
            List<RadTreeViewItem> items = new List<RadTreeViewItem>();
            foreach (object item in source ?? Enumerable.Empty<object>())
            {
                RadTreeViewItem container = new RadTreeViewItem();
                container.HeaderTemplate = this.ItemTemplateSelector.SelectTemplate(item, container);
                FrameworkElement header = (FrameworkElement)container.HeaderTemplate.LoadContent();
                header.DataContext = item;
                container.Header = header;
                string path = (container.HeaderTemplate as HierarchicalDataTemplate)?.ItemsSource?.Path;
                container.Items = this.Generate(path == null ? null : (IEnumerable)item.GetType().GetProperty(path).GetValue(item));
                items.Add(container);
            }
            return items;
        }
    }

    public class RadTreeViewItem : DependencyObject
    {
        public object Header { get; set; }

        public DataTemplate HeaderTemplate { get; set; }

        public List<RadTreeViewItem> Items { get; set; }
    }
}
