/*
 * Raises OnBarcodeScanned with the barcodes of each scan.
 */
using System;
using gartaTro.Services.Models;

namespace gartaTro.Services
{
    public interface IScannerService
    {
        event EventHandler<OnBarcodeScannedEventArgs> OnBarcodeScanned;
    }
}
