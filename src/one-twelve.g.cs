using System.Windows.Controls;
using Microsoft.Phone.Shell;

namespace guessMe
{
    public partial class one_twelve
    {
        internal TextBlock textBlock2 = new();
        internal Image image1 = new();
        internal Button button1 = new();
        internal Button button2 = new();
        internal Button button3 = new();
        internal ApplicationBarMenuItem menuItem1 = new() { Text = "about" };

        private void InitializeComponent()
        {
            button1.Click += buttonclick;
            button2.Click += button2click;
            button3.Click += button3click;
            menuItem1.Click += ApplicationBarMenuItem_Click;
            Children.AddRange(new object[] { textBlock2, image1, button1, button2, button3, menuItem1 });
        }
    }
}
