/*
 * Immutable pair of barcode text and its symbology, such as "EAN13" or "-1" in the tests.
 */
namespace gartaTro.Services.Models
{
    public class ScannedBarCode
    {
        public ScannedBarCode(string barcode, string symbology)
        {
            Barcode = barcode;
            Symbology = symbology;
        }

        public string Barcode { get; }
        public string Symbology { get; }
    }
}
