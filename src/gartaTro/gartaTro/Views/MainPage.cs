/*
 * Builds two labels bound to the view model, serial first and last scan second; the launcher and
 * tests read them in that order.
 */
using gartaTro.ViewModels;
using Xamarin.Forms;

namespace gartaTro.Views
{
    public class MainPage : ContentPage
    {
        public MainPage()
        {
            BindingContext = new MainViewModel();
            var serial = new Label();
            serial.SetBinding(Label.TextProperty, nameof(MainViewModel.SerialNumber));
            var lastScan = new Label();
            lastScan.SetBinding(Label.TextProperty, nameof(MainViewModel.LastScan));
            Content = new StackLayout { Children = { serial, lastScan } };
        }
    }
}
