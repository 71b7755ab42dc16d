// Stand-in for the browser page with the Silverlight plug-in: starts the app, prints its grid, applies typed edits.
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace System.Windows
{
    internal static class Host
    {
        static void Main()
        {
            var app = new RadControlsSilverlightApp12.App();
            app.Run(app.RaiseStartup);
            var grid = ((Grid)((UserControl)app.RootVisual).Content).Children.OfType<RadGridView>().Single();
            Console.WriteLine(grid);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var parts = line.Split(' ', 3);
                app.Run(() => grid.Edit(int.Parse(parts[0]), parts[1], parts.Length > 2 ? parts[2] : ""));
                Console.WriteLine(grid);
            }
            app.RaiseExit();
        }
    }
}
