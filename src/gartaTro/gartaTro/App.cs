/*
 * Opens on MainPage; set Scanner first, as its view model subscribes to it.
 */
using gartaTro.Services;
using gartaTro.Views;
using Xamarin.Forms;

namespace gartaTro
{
    public class App : Application
    {
        public static IScannerService Scanner;

        public App()
        {
            MainPage = new MainPage();
        }
    }
}
