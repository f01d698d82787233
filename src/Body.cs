/*
 * Holds one settings section as plain mutable properties with no logic or validation: mostly
 * strings, plus an untyped map, an integer count and two string lists.
 */
using System;
using System.Collections.Generic;

namespace VelnoVan
{
    public class Body
    {
        public string thermal { get; set; }
        public string battery_power { get; set; }
        public string wireless { get; set; }
        public string appusage { get; set; }
        public string before_upload { get; set; }
        public string tablem5 { get; set; }
        public string systeminfo { get; set; }
        public string upload { get; set; }
        public string poweronoff { get; set; }
        public string suspend_resume { get; set; }
        public string ac_dc { get; set; }
        public string lid_open_close { get; set; }
        public string quiet_fan { get; set; }
        public string battery_health { get; set; }
        public string wmi_event { get; set; }
        public string logon_off_event { get; set; }
        /// <summary>
        /// Values are typed as Object, so readers must cast each entry to its actual type.
        /// </summary>
        public Dictionary<string, Object> intervalTimer { get; set; }
        public string totalCollectTime { get; set; }
        public string downloadSetting { get; set; }
        /// <summary>
        /// Defaults to 0 when unset, while every other property here defaults to null.
        /// </summary>
        public int UploadDirectlyFileCount { get; set; }
        public List<string> Redistribute2NotbusyTime { get; set; }
        public List<string> AveragingBusyTime { get; set; }
    }
}
