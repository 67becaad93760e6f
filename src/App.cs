/*
 * Application object holding one flag, IsNewInstance, which DetailPage sets to false when shown.
 */
using System.Windows;

namespace guessMe
{
    public class App : Application
    {
        public bool IsNewInstance { get; set; }
    }
}
