// Stand-in for the outside UI library that the dashboard's windows are built on, in an assembly
// named as Popup.xaml maps it: a window without its own chrome, and the items of a drop-down
// button, here plain WPF windows and menu items.
namespace Syncfusion.Windows.Tools.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    public class ChromelessWindow : Window
    {
    }

    public class DropDownMenuItem : MenuItem
    {
    }
}
