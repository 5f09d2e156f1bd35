// Stand-in for the Silverlight browser plug-in, the host's part and no more: loads the application named by
// the first argument, gives it the page address of the second (what relative service addresses resolve
// against), raises Startup, runs the UI dispatcher, and shows the window as text each time what it shows
// changes. A line of standard input that names a button's Content clicks it; the end of input raises Exit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

var application = Assembly.Load(args[0]).GetTypes().Single(t => t.IsSubclassOf(typeof(Application)));
AppContext.SetData("PageAddress", args[1]);
var dispatcher = Deployment.Current.Dispatcher;
dispatcher.BeginInvoke(() => ((Application)Activator.CreateInstance(application)).OnStartup());
new Thread(() =>
{
    for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
    {
        var content = line.Trim();
        dispatcher.BeginInvoke(() => Elements(Application.Current.RootVisual).OfType<Button>().FirstOrDefault(b => Equals(b.Content, content))?.OnClick());
    }
    dispatcher.BeginInvoke(() =>
    {
        Application.Current.OnExit();
        dispatcher.Stop();
    });
}) { IsBackground = true }.Start();
string shown = null;
dispatcher.Run(() =>
{
    var window = Show(Application.Current.RootVisual);
    if (window != shown)
    {
        Console.WriteLine(shown = window);
    }
});

static IEnumerable<FrameworkElement> Elements(FrameworkElement element) =>
    element == null ? Enumerable.Empty<FrameworkElement>() : element.LogicalChildren.SelectMany(Elements).Prepend(element);

// A button as [Content]; a list box as its x:Name, then each item as Silverlight shows it: the property that
// DisplayMemberPath names, else the item's text.
static string Show(FrameworkElement root)
{
    var window = new StringBuilder();
    foreach (var element in Elements(root))
    {
        if (element is Button button)
        {
            window.AppendLine($"[{button.Content}]");
        }
        else if (element is ListBox list)
        {
            window.AppendLine(list.Name);
            foreach (var item in list.ItemsSource ?? Array.Empty<object>())
            {
                var shownItem = list.DisplayMemberPath == null ? item : item?.GetType().GetProperty(list.DisplayMemberPath).GetValue(item);
                window.AppendLine("  " + shownItem);
            }
        }
    }
    return window.ToString();
}
