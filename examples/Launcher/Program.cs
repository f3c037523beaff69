/*
 * Drives the app from a console: the two arguments set the device brand and serial, and the
 * activity is created and resumed. Each input line, a barcode and a type, is broadcast as that
 * brand's scan intent, and the page labels are then printed again. End of input pauses and
 * destroys the activity.
 */
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using gartaTro.Droid;
using Xamarin.Forms;

Build.Brand = args[0];
Build.Serial = args[1];
var activity = new MainActivity();
activity.PerformCreate(null);
activity.PerformResume();
PrintPage();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] scan = line.Split(' ', 2);
    Intent intent;
    if (Build.Brand == "Urovo")
    {
        intent = new Intent("android.intent.ACTION_DECODE_DATA");
        intent.PutExtra("barcode_string", scan[0]);
        // In the default unchecked context the cast wraps, so 200 becomes -56.
        intent.PutExtra("barcodeType", (sbyte)int.Parse(scan[1]));
    }
    else
    {
        var resources = activity.Resources;
        intent = new Intent(resources.GetString(Resource.String.generalscanner));
        intent.PutExtra(resources.GetString(Resource.String.BARCODEDATA), scan[0]);
        intent.PutExtra(resources.GetString(Resource.String.BARCODETYPE), scan[1]);
        intent.PutExtra(resources.GetString(Resource.String.BARCODETYPEEXT), scan[1]);
    }
    activity.SendBroadcast(intent);
    PrintPage();
}
activity.PerformPause();
activity.PerformDestroy();

static void PrintPage()
{
    foreach (Label label in ((StackLayout)((ContentPage)Application.Current.MainPage).Content).Children.OfType<Label>())
    {
        Console.WriteLine("| " + label.Text);
    }
}
