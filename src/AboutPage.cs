/*
 * Shows a single text line describing the flag quiz and its five-point reward per right answer.
 */
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace guessMe
{
    public class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            Children.Add(new TextBlock { Text = "guessMe: name the country of each flag shown. A right answer scores 5." });
        }
    }
}
