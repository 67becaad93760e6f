/*
 * A flag quiz page: each question shows a random flag from data.xml and three country-name
 * buttons, one of them correct. LoadQuestions draws an unused id through LoadPictures, which sets
 * the answer in jawaban, fills negara with every name, adds two distinct wrong names, shuffles
 * them and labels the buttons. Each button sends its content to CheckAnswer. A right pick adds 5
 * points and loads the next question. A wrong pick, or passing level 20, stores the score in app
 * state under "skor" and opens DetailPage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Media.Imaging;

namespace guessMe
{
    public partial class one_twelve : PhoneApplicationPage
    {
        int score = 0;
        int level = 1;
        string[] option = new string[3];
        string jawaban;
        /// <summary>
        /// Every name from data.xml is appended here on each question, and only Reset empties the
        /// list.
        /// </summary>
        LinkedList<string> negara = new LinkedList<string>();
        string urlgambar;
        /// <summary>
        /// Ids already shown in this round, checked so that a flag is not repeated.
        /// </summary>
        LinkedList<int> cek_soal = new LinkedList<int>();
        int temp_cek_soal;

        public one_twelve()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Restarts the round at level 1 with a zero score and no used ids.
        /// </summary>
        void Reset()
        {
            option = new String[3];
            negara = new LinkedList<String>();
            cek_soal = new LinkedList<int>();
            textBlock2.Text = "Score: ";
            score = 0;
            level = 1;
        }
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // A round starts only when IsNewInstance is false; setting it true stops later
            // navigations from resetting until the flag is cleared again.
            if (!(App.Current as App).IsNewInstance)
            {
                Reset();
                LoadQuestions();
                (App.Current as App).IsNewInstance = true;
            }
        }
        public void LoadQuestions()
        {
            String url_source = LoadPictures();
            BitmapImage bitmapImage = new BitmapImage(new Uri(url_source, UriKind.Relative));
            image1.Source = bitmapImage;

            LoadCountries();
            option = CreateChoices(jawaban, negara);
            Randomize(option);
            button1.Content = option[0];
            button2.Content = option[1];
            button3.Content = option[2];
        }
        public String LoadPictures()
        {
            Random randPicture = new Random();
            // The upper bound is exclusive, so ids run from 1 to 26; if no member matches,
            // urlgambar and jawaban keep their previous values.
            int idgambar = randPicture.Next(1, 27);
            XElement xml_tampungan = XElement.Load("data.xml");
            var data_xml = from member in xml_tampungan.Elements("member")
                           where (int)member.Element("id") == idgambar
                           select new { url = member.Element("flag").Value, nama = member.Element("nama").Value };

            foreach (var tampungan in data_xml)
            {
                urlgambar = tampungan.url;
                jawaban = tampungan.nama;
            }
            temp_cek_soal = idgambar;
            // On a repeated id the recursive call draws again and overwrites the shared fields.
            // Its return value is dropped, but urlgambar already holds the newest draw. A round
            // uses at most 20 of the 26 ids, so a free id remains.
            if (!Check(idgambar, cek_soal))
                cek_soal.AddLast(idgambar);
            else
                LoadPictures();
            return urlgambar;
        }
        public void LoadCountries()
        {
            XElement xmlx = XElement.Load("data.xml");
            IEnumerable<XElement> input_negara = from n in xmlx.Elements("member").Select(member => member.Element("nama")) select n;
            foreach (XElement value in input_negara)
                negara.AddLast(value.Value);
        }
        public String[] CreateChoices(string jawaban_, LinkedList<string> pilihan)
        {
            String[] Choices_item = new String[3];
            Choices_item[0] = jawaban_;
            for (int i = 1; i < 3; i++)
            {
                Random randomgenerator = new Random();
                // Any index below Count is valid for ElementAt.
                int whattowrite = randomgenerator.Next(0, pilihan.Count);
                String items = pilihan.ElementAt(whattowrite);
                // Rejecting the answer or a name already chosen and decrementing i retries the
                // same slot, so the list needs at least three distinct names or this loop never
                // ends.
                if (!items.Equals(jawaban_) && !Choices_item.Contains(items))
                {
                    Choices_item[i] = items;
                }
                else
                {
                   i -=1;
                }
            }
            return Choices_item;
        }
        public void Randomize(String[] pil_jawaban)
        {
            Random rnd = new Random();
            for (int i = 0; i < pil_jawaban.Length; i++)
            {
                // With three items ii is only 0 or 1, so each position swaps with one of the first
                // two.
                int ii = rnd.Next(0, pil_jawaban.Length - 1);
                string temp = pil_jawaban[i];
                pil_jawaban[i] = pil_jawaban[ii];
                pil_jawaban[ii] = temp;
            }
        }
        public bool Check(int sudahada, LinkedList<int> tampungsoal)
        {
            if (!tampungsoal.Contains(sudahada))
            {
                return false;
            }
            else
                return true;

        }
        public void CheckAnswer(Button buttonpilihan)
        {
            // Content holds the string set in LoadQuestions, so Equals compares it with the answer
            // text.
            if (buttonpilihan.Content.Equals(jawaban))
            {
                score+=5;
                textBlock2.Text = "Score: "+score;
                level++;
                // Level rises before this test, so the 20th correct answer makes it 21 and ends
                // the round with a score of 100.
                if (level<=20)
                    LoadQuestions();
                else if (level > 20)
                {

                    PhoneApplicationService.Current.State["skor"] = score;
                    NavigationService.Navigate(new Uri("/DetailPage.xaml", UriKind.Relative));
                }
            }
            else
            {
                PhoneApplicationService.Current.State["skor"] = score;
                NavigationService.Navigate(new Uri("/DetailPage.xaml", UriKind.Relative));
            }
        }
        private void buttonclick(object sender, RoutedEventArgs e)
        {
            CheckAnswer(button1);
        }
        private void button2click(object sender, RoutedEventArgs e)
        {
            CheckAnswer(button2);
        }
        private void button3click(object sender, RoutedEventArgs e)
        {
            CheckAnswer(button3);
        }

        private void ApplicationBarMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/AboutPage.xaml", UriKind.Relative));
        }
    }
}
