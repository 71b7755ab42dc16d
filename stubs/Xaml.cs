// Stand-in for Silverlight's XAML reader: builds a component from its embedded <Class>.xaml.
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    internal static class Xaml
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        internal static void Load(object component)
        {
            var type = component.GetType();
            Fill(component, XElement.Load(type.Assembly.GetManifestResourceStream(type.FullName + ".xaml")), component);
        }

        static void Fill(object target, XElement element, object component)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None))
            {
                var property = target.GetType().GetProperty(attribute.Name.LocalName);
                property.SetValue(target, Value(attribute.Value, property.PropertyType));
            }
            var name = (string)element.Attribute(X + "Name");
            if (name != null)
                component.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, target);
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName.Contains('.'))
                {
                    var collection = target.GetType().GetProperty(child.Name.LocalName.Split('.')[1]).GetValue(target);
                    foreach (var item in child.Elements())
                        Add(collection, item, component);
                }
                else if (target is UserControl control)
                    control.Content = (UIElement)Create(child, component);
                else
                    Add(((Grid)target).Children, child, component);
            }
        }

        static void Add(object collection, XElement element, object component)
        {
            var item = Create(element, component);
            if (collection is IDictionary dictionary)
                dictionary.Add((string)element.Attribute(X + "Key"), item);
            else
                ((IList)collection).Add(item);
        }

        static object Create(XElement element, object component)
        {
            // The type is found only by its element's local name among this assembly's types,
            // ignoring the XML namespace, unlike Silverlight, which maps each xmlns to assemblies
            // and namespaces.
            var item = Activator.CreateInstance(typeof(Xaml).Assembly.GetTypes().Single(t => t.Name == element.Name.LocalName));
            Fill(item, element, component);
            return item;
        }

        // {StaticResource Key} or {Binding Path[, Converter={StaticResource Key}]}, else plain text.
        static object Value(string text, Type type)
        {
            var match = Regex.Match(text, @"^\{(StaticResource|Binding) (\w+)(?:, Converter=(.+))?\}$");
            if (!match.Success)
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (match.Groups[1].Value == "StaticResource")
                return Application.Current.Resources[match.Groups[2].Value];
            var converter = match.Groups[3].Success ? (IValueConverter)Value(match.Groups[3].Value, null) : null;
            return new Binding { Path = match.Groups[2].Value, Converter = converter };
        }
    }
}
