// The fields that Silverlight's build generates for the x:Name attributes in MainPage.xaml.
#pragma warning disable CS0649 // set by the XAML reader
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace RadControlsSilverlightApp12
{
    public partial class MainPage
    {
        internal Grid LayoutRoot;
        internal RadGridView radGridView;
    }
}
