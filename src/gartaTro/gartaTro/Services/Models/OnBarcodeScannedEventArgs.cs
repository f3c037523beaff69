/*
 * Carries one scan's barcodes; MainViewModel shows each in turn, leaving the last displayed.
 */
using System;
using System.Collections.Generic;

namespace gartaTro.Services.Models
{
    public class OnBarcodeScannedEventArgs : EventArgs
    {
        public OnBarcodeScannedEventArgs(List<ScannedBarCode> scannedBarCodes)
        {
            ScannedBarCodes = scannedBarCodes;
        }

        public List<ScannedBarCode> ScannedBarCodes { get; }
    }
}
