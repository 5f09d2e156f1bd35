// Stand-in for Silverlight's controls (System.Windows.Controls) and its page bridge (System.Windows.Browser):
// the elements that the client's XAML names, with no drawing; the plug-in stand-in shows them as text.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Windows
{
    public class FrameworkElement
    {
        public string Name { get; set; }

        internal virtual IEnumerable<FrameworkElement> LogicalChildren => Enumerable.Empty<FrameworkElement>();

        public object FindName(string name)
        {
            return Name == name ? this : LogicalChildren.Select(c => c?.FindName(name)).FirstOrDefault(f => f != null);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public FrameworkElement Content { get; set; }

        internal override IEnumerable<FrameworkElement> LogicalChildren => new[] { Content };
    }

    public class Grid : FrameworkElement
    {
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();

        internal override IEnumerable<FrameworkElement> LogicalChildren => Children;
    }

    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        internal void OnClick() => Click?.Invoke(this, new RoutedEventArgs());
    }

    public class ListBox : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public string DisplayMemberPath { get; set; }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public sealed class HtmlWindow
    {
        /// <summary>There is no browser page: the script goes to standard error, where the page would run it.</summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
