/*
 * Combines version, model and enable strings with two model lists and separate Body sections for
 * desktop and notebook.
 */
using System;
using System.Collections.Generic;

namespace VelnoVan
{
    public class SettingFileJWTObject
    {
        public string Version { get; set; }

        public string Model { get; set; }

        public string Enable { get; set; }

        /// <summary>
        /// Null until assigned, so readers must check before use.
        /// </summary>
        public List<string> BlackModels { get; set; } = null;

        public List<string> IndividualModels { get; set; } = null;

        public Body Desktop { get; set; } = null;

        public Body Notebook { get; set; } = null;
    }
}
