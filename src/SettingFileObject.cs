/*
 * Bundles three strings; json_string stays plain text, since nothing here parses it.
 */
namespace VelnoVan
{
    public class SettingFileObject
    {
        public string status { get; set; }
        public string service_version { get; set; }
        public string json_string { get; set; }
    }
}
