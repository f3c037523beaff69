/*
 * Wires an Android barcode-scanner front end into a Xamarin.Forms app. MainActivity creates a
 * shared WedgeScannerService as App.Scanner, then registers broadcast receivers for scanner
 * intents only while the activity is resumed. One receiver is always used; a second, plus the
 * device's ScanManager, is set up only when the build brand matches a specific string. Both
 * receivers turn an intent into a one-item list of ScannedBarCode and raise OnBarcodeScanned
 * through WedgeScannerService.Invoke. A nested dependency service also reports build properties of
 * the device.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Device;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.IO;
using gartaTro.ViewModels;
using gartaTro.Views;
using Xamarin.Forms;
using static Xamarin.Essentials.Permissions;
using gartaTro.Droid;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using gartaTro.Services.Models;
using gartaTro.Services;

[assembly: Xamarin.Forms.Dependency(typeof(gartaTro.Droid.MainActivity.NumerSeryjnyService))]
namespace gartaTro.Droid
{
    [Activity(Label = "gartaTro", Icon = "@mipmap/icon", Theme = "@style/MainTheme", MainLauncher = true, Name = "gartaTroName.MainActivity", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity

    {
        /// <summary>
        /// Set in OnCreate so the broadcast receivers can reach the activity's resources and UI
        /// thread; it stays null until then.
        /// </summary>
        public static MainActivity Instance;
        private myBroadcastReceiver receiver;
        private MySampleBroadcastReceiver receiverrt40;
		Android.Device.ScanManager mScanManager;
        /// <summary>
        /// Filled by GetPropertyInts with one value for each property id in idmodebuf, in the same
        /// order.
        /// </summary>
        int[] idmode = new int[3];
        int[] idmodebuf = { 70000, 6, 8 };
        string[] action_value_buf = { "android.intent.ACTION_DECODE_DATA", "barcode_string" };
        /// <summary>
        /// Left empty, so the hardware back button does nothing on this activity.
        /// </summary>
        public override void OnBackPressed() { }

        protected override void OnCreate(Bundle? savedInstanceState)
        {

            // The layout resources must be assigned before base.OnCreate, which reads them.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Instance = this;
            receiver = new myBroadcastReceiver();

            // With this callback, a server certificate is accepted only when validation reported
            // no policy errors.
            ServicePointManager.ServerCertificateValidationCallback += (o, cert, chain, errors) => errors == SslPolicyErrors.None;
            // Must exist before LoadApplication so that pages created by App can subscribe to
            // OnBarcodeScanned.
            App.Scanner = new WedgeScannerService();
            // The brand-specific scanner objects are created only here, and OnResume and OnPause
            // check the same brand string before using them.
            if (Android.OS.Build.Brand == "Urovo")
            {
                idmode[0] = 0;
                mScanManager = new Android.Device.ScanManager();
                mScanManager.GetPropertyInts(idmodebuf, idmode);
                receiverrt40 = new MySampleBroadcastReceiver();
            }
            LoadApplication(new App());
        }
        /// <summary>
        /// Exposed to shared code through the Dependency attribute on the assembly. GetNumerSeryjny
        /// returns whatever device.Serial currently holds, so it only gives the build serial after
        /// GetDevice has filled the shared Device instance.
        /// </summary>
        public class NumerSeryjnyService : INumerSeryjnyService
        {
            public string GetNumerSeryjny() => device.Serial;
            public gartaTro.Services.Models.Device device = new gartaTro.Services.Models.Device();

            /// <summary>
            /// Copies the Android build properties into the same Device object on each call and
            /// returns it, rather than creating a new one.
            /// </summary>
            public gartaTro.Services.Models.Device GetDevice()
            {
                device.DeviceId = Android.OS.Build.Device;
                device.Serial = Android.OS.Build.Serial;
                device.Fingerprint = Android.OS.Build.Fingerprint;
                device.Display = Android.OS.Build.Display;
                device.Board = Android.OS.Build.Board;
                device.Brand = Android.OS.Build.Brand;
                device.Hardware = Android.OS.Build.Hardware;
                device.Host = Android.OS.Build.Host;
                device.Id = Android.OS.Build.Id;
                device.Manufacturer = Android.OS.Build.Manufacturer;
                device.Model = Android.OS.Build.Model;
                device.Product = Android.OS.Build.Product;
                device.Radio = Android.OS.Build.RadioVersion;
                device.RadioVersion = Android.OS.Build.RadioVersion;
                device.Tags = Android.OS.Build.Tags;
                device.Type = Android.OS.Build.Type;
                device.User = Android.OS.Build.User;
                device.Version = Android.OS.Build.VERSION.Release;
                device.Time = Android.OS.Build.Time;
                return device;
            }
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Receivers are registered on resume and unregistered in OnPause, so scans arrive only
            // while this activity is in the foreground; the two methods must stay paired.
            RegisterReceiver(receiver, new IntentFilter(Resources.GetString(Resource.String.generalscanner)));
            if (Android.OS.Build.Brand == "Urovo")
            {
                RegisterReceiver(receiverrt40, new IntentFilter(action_value_buf[0]));
                // Opens the brand-specific scanner each time the activity resumes.
                mScanManager.OpenScanner();
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
            UnregisterReceiver(receiver);
            if (Android.OS.Build.Brand == "Urovo")
            {
                UnregisterReceiver(receiverrt40);
            }
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
        /// <summary>
        /// Raises the scanned-barcode event for an intent received by myBroadcastReceiver. The
        /// extra keys come from string resources. If the type extra is missing, it falls back to
        /// fixed key names read from the intent's Extras.
        /// </summary>
        public void DisplayResult(Intent intent)
        {
            string barcodeType = intent.GetStringExtra(Resources.GetString(Resource.String.BARCODETYPE));
            string barcode_decode = intent.GetStringExtra(Resources.GetString(Resource.String.BARCODEDATA));
            string code_type = intent.GetStringExtra(Resources.GetString(Resource.String.BARCODETYPEEXT));
            if (barcodeType == null)
            {
                barcodeType = intent.Extras.Get("barocode").ToString();
                barcode_decode = intent.Extras.Get("barcode_string").ToString();
                code_type = intent.Extras.Get("codetype").ToString();
            }
            List<ScannedBarCode> l = new List<ScannedBarCode>();
            l.Add(new ScannedBarCode(barcode_decode, code_type));
            ((WedgeScannerService)App.Scanner).Invoke(this, new OnBarcodeScannedEventArgs(l));
        }
    }
    [BroadcastReceiver(Enabled = true)]
    public class myBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            foreach (string key in intent.Extras.KeySet())
            {
                Log.Debug("IntentData", string.Format("{0}: {1}", key, intent.Extras.Get(key)));
            }

            var action = intent.Action;
            if (action.Equals(MainActivity.Instance.Resources.GetString(Resource.String.generalscanner)))
            {
                // Marshalled to the UI thread because subscribers to OnBarcodeScanned run on
                // whatever thread raises the event.
                MainActivity.Instance.RunOnUiThread(() => { MainActivity.Instance.DisplayResult(intent); });
            }
        }
    }//myBroadcastReceiver
    [BroadcastReceiver(Enabled = true)]
    public class MySampleBroadcastReceiver : BroadcastReceiver
    {


        /// <summary>
        /// Handles the brand-specific decode broadcast, which is registered for
        /// action_value_buf[0]; the broadcast carries the symbology as a byte index and the data
        /// under "barcode_string".
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {

            foreach (string key in intent.Extras.KeySet())
            {
                Log.Debug("IntentData", string.Format("{0}: {1}", key, intent.Extras.Get(key)));
            }
            sbyte barcodeType = intent.GetByteExtra("barcodeType", 0);
            string barcodeStr = intent.GetStringExtra("barcode_string");

            List<ScannedBarCode> l = new List<ScannedBarCode>();
            var symbologies = Android.Device.Scanner.Configuration.Symbology.Values();
            // A valid index is mapped to a symbology name; for example, 3 gives the name of
            // symbologies[3], while -1 or an index past the end gives its number as text, "-1".
            string barcodetypevalue = barcodeType >= 0 && barcodeType < symbologies.Length
                ? symbologies[barcodeType].ToString()
                : barcodeType.ToString();
            l.Add(new ScannedBarCode(barcodeStr, barcodetypevalue));


            ((WedgeScannerService)App.Scanner).Invoke(this, new OnBarcodeScannedEventArgs(l));
        }

    }

    public class WedgeScannerService : IScannerService
    {
        public event EventHandler<OnBarcodeScannedEventArgs> OnBarcodeScanned;

        /// <summary>
        /// Lets the receivers raise the event from outside this class; nothing happens if no page
        /// has subscribed.
        /// </summary>
        public void Invoke(object sender, OnBarcodeScannedEventArgs eventArgs)
        {
            OnBarcodeScanned?.Invoke(sender, eventArgs);
        }
    }
}
