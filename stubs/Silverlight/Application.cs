// Stand-in for Silverlight's System.Windows.Application and its events: the application object that the
// plug-in stand-in starts, with LoadComponent reading a XAML resource onto its component.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public FrameworkElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event StartupEventHandler Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        internal void OnStartup() => Startup?.Invoke(this, new StartupEventArgs());

        internal void OnExit() => Exit?.Invoke(this, EventArgs.Empty);

        /// <summary>Raises UnhandledException and tells whether a handler marked the error handled.</summary>
        internal bool OnUnhandledException(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(exception);
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        /// <summary>
        /// Loads "/Assembly;component/Path.xaml", embedded in the component's assembly, onto the component:
        /// its elements, x:Name, properties from attributes and events joined to the component's handlers.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var resource = resourceLocator.OriginalString.Split(";component/")[1];
            using var stream = component.GetType().Assembly.GetManifestResourceStream(resource);
            Apply(component, component, XElement.Load(stream));
        }

        static void Apply(object component, object target, XElement element)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var name = attribute.Name == X + "Name" ? "Name" : attribute.Name.NamespaceName == "" ? attribute.Name.LocalName : "";
                var eventInfo = target.GetType().GetEvent(name);
                var property = target.GetType().GetProperty(name);
                if (eventInfo != null)
                {
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, component, attribute.Value));
                }
                else if (property != null)
                {
                    property.SetValue(target, property.PropertyType.IsAssignableFrom(typeof(string))
                        ? attribute.Value : Convert.ChangeType(attribute.Value, property.PropertyType));
                }
            }
            // Property elements such as Grid.RowDefinitions only lay out; they are kept without effect.
            foreach (var child in element.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                var control = (FrameworkElement)Activator.CreateInstance(
                    typeof(Application).Assembly.GetType("System.Windows.Controls." + child.Name.LocalName, true));
                Apply(component, control, child);
                if (target is Grid grid)
                {
                    grid.Children.Add(control);
                }
                else
                {
                    ((UserControl)target).Content = control;
                }
            }
        }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public sealed class StartupEventArgs : EventArgs
    {
    }

    public sealed class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public sealed class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }
}

namespace System.Windows.Threading
{
    using System.Collections.Concurrent;
    using System.Threading;

    /// <summary>The UI thread's queue: BeginInvoke from any thread, Run on the UI thread by the plug-in.</summary>
    public sealed class Dispatcher
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public void BeginInvoke(Action action) => queue.Add(action);

        /// <summary>
        /// Runs the queued calls on this thread, under a synchronization context that posts back here, and
        /// calls idle whenever the queue is empty. An exception that UnhandledException leaves unhandled
        /// ends the run.
        /// </summary>
        internal void Run(Action idle)
        {
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception exception) when (Application.Current.OnUnhandledException(exception))
                {
                }
                if (queue.Count == 0)
                {
                    idle();
                }
            }
        }

        internal void Stop() => queue.CompleteAdding();

        sealed class DispatcherSynchronizationContext : SynchronizationContext
        {
            readonly Dispatcher dispatcher;

            public DispatcherSynchronizationContext(Dispatcher dispatcher)
            {
                this.dispatcher = dispatcher;
            }

            public override void Post(SendOrPostCallback d, object state) => dispatcher.BeginInvoke(() => d(state));
        }
    }
}
