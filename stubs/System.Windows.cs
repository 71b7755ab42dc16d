// Stand-in for the Silverlight 5 runtime: only the members this app uses.
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Markup;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class UIElement { }

    public class Application
    {
        public Application() { Current = this; }
        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        /// <summary>
        /// Resources is a plain string-keyed Dictionary in this stub, where Silverlight's
        /// Application.Resources is a ResourceDictionary.
        /// </summary>
        public Dictionary<string, object> Resources { get; } = new();
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        protected void InitializeComponent() { Xaml.Load(this); }

        internal void RaiseStartup() { Startup?.Invoke(this, new StartupEventArgs()); }
        internal void RaiseExit() { Exit?.Invoke(this, EventArgs.Empty); }

        // As the UI thread: an exception goes to UnhandledException and, unless handled, ends the program.
        internal void Run(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = e };
                UnhandledException?.Invoke(this, args);
                if (!args.Handled) throw;
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class Dispatcher
    {
        /// <summary>
        /// This stub runs the action at once, on the caller's thread, before BeginInvoke returns;
        /// Silverlight's Dispatcher.BeginInvoke queues it to run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) { action(); }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
        public UIElement Content { get; set; }
        protected void InitializeComponent() { Xaml.Load(this); }
    }

    public class Grid : UIElement
    {
        public List<UIElement> Children { get; } = new();
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public class Binding
    {
        public string Path { get; set; }
        public IValueConverter Converter { get; set; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new();
    }

    public class HtmlWindow
    {
        // No page to run it in: the script goes to standard error.
        public void Eval(string code) { Console.Error.WriteLine(code); }
    }
}

// Placeholders so that the app's using lines resolve.
namespace System.Windows.Ink { internal class Stroke { } }
namespace System.Windows.Media.Animation { internal class Storyboard { } }
