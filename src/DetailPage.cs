/*
 * Result page that shows the score saved under the "skor" state key each time it is navigated to.
 */
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace guessMe
{
    public class DetailPage : PhoneApplicationPage
    {
        internal TextBlock textBlock1 = new();

        public DetailPage()
        {
            Children.Add(textBlock1);
        }
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The indexer throws if "skor" was never stored, and the cast yields null unless
            // Current is an App.
            textBlock1.Text = "Score: " + PhoneApplicationService.Current.State["skor"];
            (App.Current as App).IsNewInstance = false;
        }
    }
}
