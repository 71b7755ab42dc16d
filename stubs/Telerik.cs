// Stand-in for Telerik's RadGridView: drawn as text, a cell edited as two-way binding does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Telerik.Windows.Controls
{
    public class GridViewCellValidatingEventArgs : EventArgs { }

    public class GridViewDataColumn
    {
        public Binding DataMemberBinding { get; set; }
    }

    public class RadGridView : UIElement
    {
        public IEnumerable ItemsSource { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public List<GridViewDataColumn> Columns { get; } = new();

        // A line of the columns' paths, then a tab-separated line per item.
        public override string ToString()
        {
            var rows = ItemsSource.Cast<object>().Select(item => string.Join("\t", Columns.Select(c => Cell(item, c.DataMemberBinding))));
            return string.Join("\n", new[] { string.Join(" ", Columns.Select(c => c.DataMemberBinding.Path)) }.Concat(rows));
        }

        static string Cell(object item, Binding binding)
        {
            var value = item.GetType().GetProperty(binding.Path).GetValue(item);
            if (binding.Converter != null)
                value = binding.Converter.Convert(value, typeof(object), null, CultureInfo.CurrentCulture);
            return $"{value}";
        }

        // The user leaves an edited cell: its text goes back through the binding to the item.
        internal void Edit(int row, string path, string text)
        {
            var binding = Columns.Single(c => c.DataMemberBinding.Path == path).DataMemberBinding;
            var item = ItemsSource.Cast<object>().ElementAt(row);
            var property = item.GetType().GetProperty(path);
            var value = binding.Converter == null ? text : binding.Converter.ConvertBack(text, property.PropertyType, null, CultureInfo.CurrentCulture);
            if (value is string s)
                value = Convert.ChangeType(s, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType, CultureInfo.CurrentCulture);
            property.SetValue(item, value);
        }
    }
}
