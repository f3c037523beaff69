/*
 * Runs MainActivity on the Android stubs and checks the page. Start sets the brand and serial,
 * then creates and resumes the activity. General and Urovo build the two kinds of scan intent sent
 * through SendBroadcast, and PageLine reads label 0, the serial, or label 1, the last scan. Build
 * and Application.Current are static, so each test starts its own activity.
 */
using System;
using System.IO;
using System.Linq;
using Android.Content;
using Android.OS;
using gartaTro.Droid;
using gartaTro.Services;
using Xamarin.Forms;
using Xunit;

namespace gartaTro.Tests
{
    public class MainActivityTests
    {
        static MainActivity Start(string brand)
        {
            Build.Brand = brand;
            Build.Serial = "SN7";
            var activity = new MainActivity();
            activity.PerformCreate(null);
            activity.PerformResume();
            return activity;
        }

        static string PageLine(int line) => ((Label)((StackLayout)((ContentPage)Application.Current.MainPage).Content).Children[line]).Text;

        static Intent General(params string[] extras)
        {
            var intent = new Intent("gartaTro.SCAN");
            // Arguments alternate name and value; an odd count makes extras[i + 1] run past the
            // end and throw.
            for (int i = 0; i < extras.Length; i += 2)
            {
                intent.PutExtra(extras[i], extras[i + 1]);
            }
            return intent;
        }

        static Intent Urovo(sbyte? type)
        {
            var intent = new Intent("android.intent.ACTION_DECODE_DATA");
            intent.PutExtra("barcode_string", "590");
            // A null type omits the barcodeType extra entirely; the symbology test expects that to
            // show NONE.
            if (type != null)
            {
                intent.PutExtra("barcodeType", type.Value);
            }
            return intent;
        }

        [Fact]
        public void LaunchShowsSerialNumber()
        {
            Start("Zebra");
            Assert.Equal("SN7", PageLine(0));
        }

        [Fact]
        public void GetDeviceFillsEveryFieldFromBuild()
        {
            Start("Zebra");
            // Each string field of Build is set to its own name, so each value names its source.
            foreach (var field in typeof(Build).GetFields().Where(f => f.FieldType == typeof(string)))
            {
                field.SetValue(null, field.Name);
            }
            Build.VERSION.Release = "9";
            Build.Time = 1234;
            var service = DependencyService.Get<INumerSeryjnyService>();
            var device = service.GetDevice();
            // Device's properties in order, then the serial: DeviceId from Device, Radio and
            // RadioVersion both from RadioVersion, Version "9" and Time 1234.
            Assert.Equal("Device Serial Fingerprint Display Board Brand Hardware Host Id Manufacturer Model Product RadioVersion RadioVersion Tags Type User 9 1234 Serial",
                string.Join(" ", device.GetType().GetProperties().Select(p => p.GetValue(device)).Append(service.GetNumerSeryjny())));
        }

        [Fact]
        public void GeneralScanShowsBarcodeAndType()
        {
            var activity = Start("Zebra");
            // Either key set works, scan_data with scan_type_name or barcode_string with codetype;
            // the page shows data and type name.
            activity.SendBroadcast(General("scan_type", "11", "scan_data", "590", "scan_type_name", "EAN13"));
            Assert.Equal("590 EAN13", PageLine(1));
            activity.SendBroadcast(General("barocode", "8", "barcode_string", "ABC", "codetype", "CODE128"));
            Assert.Equal("ABC CODE128", PageLine(1));
            activity.PerformPause();
            // Sent after PerformPause, this scan leaves the previous text, so a paused activity
            // ignores it.
            activity.SendBroadcast(General("scan_type", "1", "scan_data", "9", "scan_type_name", "X"));
            Assert.Equal("ABC CODE128", PageLine(1));
        }

        [Fact]
        public void UrovoScanShowsSymbologyNameOrNumber()
        {
            var activity = Start("Urovo");
            // Type 11 shows as the name EAN13, -1 as the number itself, and a missing type as
            // NONE.
            activity.SendBroadcast(Urovo(11));
            Assert.Equal("590 EAN13", PageLine(1));
            activity.SendBroadcast(Urovo(-1));
            Assert.Equal("590 -1", PageLine(1));
            activity.SendBroadcast(Urovo(null));
            Assert.Equal("590 NONE", PageLine(1));
        }

        [Fact]
        public void UrovoScanIsIgnoredAfterPauseAndOnOtherBrands()
        {
            var activity = Start("Urovo");
            activity.PerformPause();
            activity.SendBroadcast(Urovo(11));
            // Label 1 stays null: the scan arrived after the pause, so nothing was ever shown.
            Assert.Null(PageLine(1));
            activity = Start("Zebra");
            activity.SendBroadcast(Urovo(11));
            Assert.Null(PageLine(1));
        }

        [Fact]
        public void ScanPlaysTheBeepAsset()
        {
            var activity = Start("Urovo");
            var stdout = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            activity.SendBroadcast(Urovo(11));
            Console.SetOut(stdout);
            long length = new FileInfo(AppContext.BaseDirectory + "Assets/beep.wav").Length;
            Assert.Contains($"I/MediaPlayer: playing {length} bytes", output.ToString());
        }
    }
}
