/*
 * Carries desktop and notebook Body sections plus a version string.
 */
namespace VelnoVan
{
    public class SettingFileJsonObject
    {
        public Body Desktop { get; set; }

        public Body Notebook { get; set; }

        public string version { get; set; }
    }
}
