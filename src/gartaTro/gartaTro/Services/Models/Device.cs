/*
 * Carries a snapshot of device build values with no behaviour. The device test shows DeviceId
 * taken from Build.Device, Version from Build.VERSION.Release and Time from Build.Time.
 */
namespace gartaTro.Services.Models
{
    public class Device
    {
        public string DeviceId { get; set; }
        public string Serial { get; set; }
        public string Fingerprint { get; set; }
        public string Display { get; set; }
        public string Board { get; set; }
        public string Brand { get; set; }
        public string Hardware { get; set; }
        public string Host { get; set; }
        public string Id { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Product { get; set; }
        /// <summary>
        /// Gets Build.RadioVersion, the same value as RadioVersion, in the tested fill.
        /// </summary>
        public string Radio { get; set; }
        public string RadioVersion { get; set; }
        public string Tags { get; set; }
        public string Type { get; set; }
        public string User { get; set; }
        public string Version { get; set; }
        public long Time { get; set; }
    }
}
