/*
 * Backs the main page by reading the serial number once at construction and subscribing to
 * App.Scanner, which must already be set. Each reported barcode then replaces LastScan and plays
 * the beep.
 */
using System.ComponentModel;
using AudioPlayEx;
using gartaTro.Services;
using gartaTro.Services.Models;
using Xamarin.Forms;

namespace gartaTro.ViewModels
{
    public class MainViewModel : INotifyPropertyChanged
    {
        string lastScan;

        public MainViewModel()
        {
            INumerSeryjnyService service = DependencyService.Get<INumerSeryjnyService>();
            service.GetDevice();
            SerialNumber = service.GetNumerSeryjny();
            App.Scanner.OnBarcodeScanned += OnBarcodeScanned;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string SerialNumber { get; }

        public string LastScan
        {
            get => lastScan;
            private set
            {
                lastScan = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LastScan)));
            }
        }

        void OnBarcodeScanned(object sender, OnBarcodeScannedEventArgs e)
        {
            foreach (ScannedBarCode code in e.ScannedBarCodes)
            {
                // For barcode "590" with symbology "EAN13" this gives "590 EAN13"; with several
                // codes, each beeps but only the last stays shown.
                LastScan = code.Barcode + " " + code.Symbology;
                DependencyService.Get<IAudio>().PlayAudioFile("beep.wav");
            }
        }
    }
}
