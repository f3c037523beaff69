// Stands in for the Urovo scanner's SDK.
using System;

namespace Android.Device
{
    public class ScanManager
    {
        bool opened;

        public void GetPropertyInts(int[] ids, int[] values) => Array.Clear(values, 0, ids.Length);
        public bool OpenScanner() => opened = true;
    }
}

namespace Android.Device.Scanner.Configuration
{
    public sealed class Symbology
    {
        const string Names = "NONE CODE39 DISCRETE25 MATRIX25 INTERLEAVED25 CODABAR RESERVED_6 CODE93 CODE128 UPCA UPCE EAN13 EAN8 RESERVED_13 MSI RESERVED_15 "
            + "RESERVED_16 GS1_14 GS1_LIMIT GS1_EXP RESERVED_20 RESERVED_21 PDF417 DATAMATRIX MAXICODE TRIOPTIC CODE32 RESERVED_27 RESERVED_28 MICROPDF417 "
            + "RESERVED_30 QRCODE AZTEC RESERVED_33 POSTAL_PLANET POSTAL_POSTNET POSTAL_4STATE POSTAL_UPUFICS POSTAL_ROYALMAIL POSTAL_AUSTRALIAN POSTAL_KIX "
            + "POSTAL_JAPAN GS1_128 COMPOSITE_CC_C COMPOSITE_CC_AB CHINESE25 CODE11 UPCE1 COMPOSITE_TLC39 HANXIN DOTCODE";
        readonly string name;
        Symbology(string name) { this.name = name; }
        public static Symbology[] Values() => Array.ConvertAll(Names.Split(' '), n => new Symbology(n));
        public override string ToString() => name;
    }
}
