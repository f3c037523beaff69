/*
 * Supplies the device serial number and a Device of build details.
 */
using gartaTro.Services.Models;

namespace gartaTro.Services
{
    public interface INumerSeryjnyService
    {
        string GetNumerSeryjny();
        Device GetDevice();
    }
}
