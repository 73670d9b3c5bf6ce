// Stand-in for Telerik RadControls for Silverlight: the types of Telerik.Windows.Controls that the program uses.
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace Telerik.Windows
{
    /// <summary>
    /// Carries nothing here; Telerik's derives from RoutedEventArgs.
    /// </summary>
    public class RadRoutedEventArgs
    {
    }
}

namespace Telerik.Windows.Controls
{
    public class DataTemplateSelector
    {
        public virtual DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }

    public class HierarchicalDataTemplate : DataTemplate
    {
        public Binding ItemsSource { get; set; }
    }

    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
