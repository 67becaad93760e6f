// A plain stand-in for the Windows Phone runtime, which does not run here: the members guessMe calls, and a
// console phone (Main) to play on, where a number taps that button and b is the back key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }

namespace System.Windows.Media.Imaging
{
    public class BitmapImage
    {
        public BitmapImage(Uri uriSource) => UriSource = uriSource;
        public Uri UriSource { get; set; }
    }
}

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs { }

    public class Application
    {
        public Application() => Current = this;
        public static Application Current { get; private set; }
    }
}

namespace System.Windows.Controls
{
    public class TextBlock
    {
        public string Text { get; set; }
    }

    public class Image
    {
        public BitmapImage Source { get; set; }
    }

    public class Button
    {
        public object Content { get; set; }
        public event EventHandler<RoutedEventArgs> Click;
        public void Tap() => Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs { }

    public class NavigationService
    {
        readonly Stack<PhoneApplicationPage> pages = new();

        public PhoneApplicationPage Content => pages.Peek();
        public bool CanGoBack => pages.Count > 1;

        /// <summary>
        /// Maps the URI to a guessMe type name by reflection and calls OnNavigatedTo at once, where
        /// Windows Phone loads the XAML page and navigates asynchronously.
        /// </summary>
        public void Navigate(Uri source)
        {
            var name = "guessMe." + source.OriginalString.Trim('/').Replace(".xaml", "").Replace('-', '_');
            var page = (PhoneApplicationPage)Activator.CreateInstance(Type.GetType(name));
            page.NavigationService = this;
            pages.Push(page);
            page.Show();
        }

        public void GoBack()
        {
            pages.Pop();
            Content.Show();
        }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage
    {
        public NavigationService NavigationService { get; internal set; }
        public List<object> Children { get; } = new();
        protected virtual void OnNavigatedTo(NavigationEventArgs e) { }
        internal void Show() => OnNavigatedTo(new NavigationEventArgs());
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public static PhoneApplicationService Current { get; } = new();
        public Dictionary<string, object> State { get; } = new();
    }

    /// <summary>
    /// Unlike the Windows Phone menu item, which is not a control, this one derives from Button so
    /// Tap can raise Click.
    /// </summary>
    public class ApplicationBarMenuItem : Button
    {
        public string Text { get => (string)Content; set => Content = value; }
    }

    static class Phone
    {
        static void Main()
        {
            Environment.CurrentDirectory = AppContext.BaseDirectory;
            new guessMe.App();
            var phone = new NavigationService();
            phone.Navigate(new Uri("/one-twelve.xaml", UriKind.Relative));
            for (string line; ; )
            {
                int n = 0;
                foreach (object c in phone.Content.Children)
                    Console.WriteLine(c is TextBlock t ? t.Text : c is Image i ? i.Source.UriSource.OriginalString : ++n + ") " + ((Button)c).Content);
                Console.WriteLine();
                if ((line = Console.ReadLine()) == null || line == "b" && !phone.CanGoBack)
                    return;
                if (line == "b")
                    phone.GoBack();
                else if (int.TryParse(line, out n))
                    phone.Content.Children.OfType<Button>().ElementAtOrDefault(n - 1)?.Tap();
            }
        }
    }
}
