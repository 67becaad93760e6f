/*
 * Plays the quiz through the stub navigation service. Each test starts a fresh App and opens
 * one_twelve. Answer looks up the shown flag's country in data.xml and taps a matching or
 * non-matching button. The tests check the score text, that twenty rounds show twenty different
 * flags, that a wrong answer leads to DetailPage, and that About and back leave the screen
 * unchanged.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Xunit;

namespace guessMe
{
    public class GameTests
    {
        /// <summary>
        /// xUnit builds a new class instance per test, so each test gets its own page stack.
        /// </summary>
        NavigationService phone = new();

        public GameTests()
        {
            // Sets Application.Current, which DetailPage casts to App.
            new App();
            phone.Navigate(new Uri("/one-twelve.xaml", UriKind.Relative));
        }

        one_twelve Quiz => (one_twelve)phone.Content;
        string Flag => Quiz.image1.Source.UriSource.OriginalString;
        Button[] Buttons => new[] { Quiz.button1, Quiz.button2, Quiz.button3 };
        /// <summary>
        /// Joins score, flag path and captions, so any change of question or score changes the
        /// snapshot.
        /// </summary>
        string Screen => Quiz.textBlock2.Text + Flag + string.Concat(Buttons.Select(b => b.Content));
        string Detail => ((DetailPage)phone.Content).textBlock1.Text;

        // taps the flag's country in data.xml (fails if no button has it), or another
        void Answer(bool right)
        {
            // Single throws unless exactly one member has this flag path.
            var country = XElement.Load("data.xml").Elements("member").Single(m => m.Element("flag").Value == Flag).Element("nama").Value;
            // With right false, the first button whose caption differs is tapped; First throws if
            // no caption qualifies.
            Buttons.First(b => b.Content.Equals(country) == right).Tap();
        }

        [Fact]
        public void StartShowsAFlagAndThreeDifferentCountriesOneItsOwn()
        {
            Assert.Equal("Score: ", Quiz.textBlock2.Text);
            Assert.Equal("about", Quiz.menuItem1.Text);
            Assert.Equal(3, Buttons.Select(b => b.Content).Distinct().Count());
            Answer(true);
        }

        [Fact]
        public void TwentyRightAnswersScoreAHundredWithNoFlagTwice()
        {
            var flags = new string[20];
            for (int i = 0; i < 20; i++)
            {
                flags[i] = Flag;
                Answer(true);
            }
            Assert.Equal(20, flags.Distinct().Count());
            // 20 right answers at 5 points each give 100, and the Detail cast requires DetailPage
            // to be showing.
            Assert.Equal("Score: 100", Detail);
        }

        [Fact]
        public void WrongAnswerShowsTheScoreSoFar()
        {
            Answer(true);
            Answer(true);
            Answer(false);
            // Two right answers give 10 before the wrong one.
            Assert.Equal("Score: 10", Detail);
        }

        [Fact]
        public void AboutAndBackKeepTheGame()
        {
            Answer(true);
            var screen = Screen;
            Quiz.menuItem1.Tap();
            Assert.IsType<AboutPage>(phone.Content);
            phone.GoBack();
            Assert.Equal(screen, Screen);
        }

        [Fact]
        public void BackFromDetailPageStartsANewGame()
        {
            Answer(true);
            Answer(false);
            // Pops DetailPage and reshows the quiz page, whose score text is expected to be reset.
            phone.GoBack();
            Assert.Equal("Score: ", Quiz.textBlock2.Text);
        }
    }
}
