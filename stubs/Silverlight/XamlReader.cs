// Stand-in for Silverlight's XAML reader behind Application.LoadComponent: builds what a .xaml file declares.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows
{
    internal class XamlReader
    {
        private const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        private readonly Assembly assembly;
        private readonly Dictionary<string, object> names;
        private readonly List<ResourceDictionary> scopes = new List<ResourceDictionary>();

        private XamlReader(Assembly assembly, Dictionary<string, object> names)
        {
            this.assembly = assembly;
            this.names = names;
        }

        internal static void Load(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            Assembly assembly = Assembly.Load(parts[0]);
            XElement root = XDocument.Load(assembly.GetManifestResourceStream(parts[1])).Root;
            new XamlReader(assembly, (component as FrameworkElement)?.names ?? new Dictionary<string, object>()).Fill(component, root);
        }

        private object Build(XElement element)
        {
            object value = Activator.CreateInstance(this.Resolve(element.Name));
            this.Fill(value, element);
            return value;
        }

        private Type Resolve(XName name)
        {
            if (name.NamespaceName == Presentation)
            {
                Assembly runtime = typeof(Application).Assembly;
                return runtime.GetType("System.Windows.Controls." + name.LocalName) ?? runtime.GetType("System.Windows." + name.LocalName);
            }
            string[] parts = name.NamespaceName.Substring("clr-namespace:".Length).Split(";assembly=");
            Assembly assembly = parts.Length == 2 ? Assembly.Load(parts[1]) : this.assembly;
            return assembly.GetType(parts[0] + "." + name.LocalName);
        }

        private void Fill(object target, XElement element)
        {
            ResourceDictionary resources = (target as FrameworkElement)?.Resources ?? (target as Application)?.Resources;
            if (resources != null)
            {
                this.scopes.Insert(0, resources);
            }
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                if (attribute.Name == X + "Name")
                {
                    this.names[attribute.Value] = target;
                    (target as FrameworkElement)?.Name = attribute.Value;
                }
                else if (attribute.Name.Namespace == XNamespace.None)
                {
                    this.Set(target, target.GetType().GetProperty(attribute.Name.LocalName), attribute.Value);
                }
            }
            if (target is DataTemplate template)
            {
                XElement content = element.Elements().First();
                template.Content = () => new XamlReader(this.assembly, new Dictionary<string, object>()).Build(content);
            }
            else
            {
                foreach (XElement child in element.Elements())
                {
                    this.Add(target, child);
                }
            }
            if (resources != null)
            {
                this.scopes.RemoveAt(0);
            }
        }

        private void Add(object target, XElement child)
        {
            string[] owner = child.Name.LocalName.Split('.');
            if (owner.Length == 2)
            {
                PropertyInfo property = target.GetType().GetProperty(owner[1]);
                if (property.GetValue(target) is ResourceDictionary dictionary)
                {
                    foreach (XElement item in child.Elements())
                    {
                        dictionary[(string)item.Attribute(X + "Key") ?? (string)item.Attribute(X + "Name")] = this.Build(item);
                    }
                }
                else
                {
                    property.SetValue(target, this.Build(child.Elements().First()));
                }
            }
            else if (target is Panel panel)
            {
                panel.Children.Add((UIElement)this.Build(child));
            }
            else
            {
                ((UserControl)target).Content = (UIElement)this.Build(child);
            }
        }

        private void Set(object target, PropertyInfo property, string value)
        {
            // Only the short form of a markup extension is read, such as {StaticResource key} or
            // {Binding Name}; a named argument like Path=Name is kept as written, which
            // Silverlight would parse.
            string[] markup = value.StartsWith("{") ? value.Trim('{', '}').Split(' ') : null;
            if (markup == null)
            {
                property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value));
            }
            else if (markup[0] == "StaticResource")
            {
                // Searches the enclosing resource scopes innermost first, then the application's;
                // a missing key throws InvalidOperationException here, where Silverlight throws
                // XamlParseException.
                property.SetValue(target, this.scopes.Append(Application.Current.Resources).First(s => s.ContainsKey(markup[1]))[markup[1]]);
            }
            else if (property.PropertyType == typeof(Binding))
            {
                property.SetValue(target, new Binding { Path = markup[1] });
            }
            else
            {
                ((FrameworkElement)target).bindings[property] = markup[1];
            }
        }
    }
}
