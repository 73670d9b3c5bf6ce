// Stand-in for the Silverlight 5 runtime: the types of System.Windows that the program uses.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Threading;

namespace System.Windows
{
    public class DependencyObject
    {
    }

    public class UIElement : DependencyObject
    {
    }

    public class FrameworkElement : UIElement
    {
        private object dataContext;
        private object inherited;
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        internal readonly Dictionary<PropertyInfo, string> bindings = new Dictionary<PropertyInfo, string>();

        public string Name { get; set; }

        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();

        public object DataContext
        {
            get { return this.dataContext ?? this.inherited; }
            set
            {
                this.dataContext = value;
                this.Refresh();
            }
        }

        internal virtual IEnumerable<UIElement> LogicalChildren
        {
            get { return Enumerable.Empty<UIElement>(); }
        }

        public object FindName(string name)
        {
            return this.names.GetValueOrDefault(name);
        }

        private void Refresh()
        {
            object context = this.DataContext;
            foreach (KeyValuePair<PropertyInfo, string> binding in this.bindings)
            {
                // Reads each bound property once, by reflection, when the context is set; unlike
                // Silverlight, later PropertyChanged events are not followed and a missing
                // property throws instead of failing silently.
                binding.Key.SetValue(this, context?.GetType().GetProperty(binding.Value).GetValue(context));
            }
            foreach (FrameworkElement child in this.LogicalChildren.OfType<FrameworkElement>())
            {
                child.inherited = context;
                child.Refresh();
            }
        }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
        public new object this[object key]
        {
            get { return this.GetValueOrDefault(key); }
            set { base[key] = value; }
        }
    }

    public class DataTemplate : DependencyObject
    {
        internal Func<object> Content { get; set; }

        public DependencyObject LoadContent()
        {
            return (DependencyObject)this.Content();
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlReader.Load(component, resourceLocator);
        }

        internal void OnStartup()
        {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit()
        {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        internal void OnUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            this.UnhandledException?.Invoke(this, e);
        }
    }

    public class Deployment : DependencyObject
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Runs the action at once on the calling thread, where Silverlight queues it for the UI
        /// thread.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            action();
        }
    }
}

namespace System.Windows.Controls
{
    public enum Orientation
    {
        Vertical,
        Horizontal
    }

    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return new[] { this.Content }; }
        }

        /// <summary>
        /// Renders the content as text for Plugin.Run; Silverlight controls give their type name
        /// here.
        /// </summary>
        public override string ToString()
        {
            return this.Content?.ToString();
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        /// <summary>
        /// A plain string here, like TextBlock.Margin, where Silverlight uses Brush and Thickness.
        /// </summary>
        public string Background { get; set; }

        internal override IEnumerable<UIElement> LogicalChildren
        {
            get { return this.Children; }
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.Children);
        }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; }

        public override string ToString()
        {
            return this.Orientation == Orientation.Horizontal ? string.Join(" ", this.Children) : base.ToString();
        }
    }

    public class Image : FrameworkElement
    {
        public Uri Source { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public override string ToString()
        {
            return "[" + this.Source + "]";
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }

        public string Margin { get; set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        public string Path { get; set; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// Writes the script to standard error and returns null instead of running it in the
        /// browser.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
