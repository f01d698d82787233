/*
 * Reads the reply file named by the only argument and parses it, then parses its json_string field
 * a second time as the settings document. It prints status, service_version and the settings as
 * indented JSON, and traces the outcome through log.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace VelnoVan
{
    /// <summary>
    /// Reads a settings-service reply file, prints the settings in it and traces that it read them.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exit codes: 2 means the wrong argument count, 1 means a reply without json_string,
            // and 0 means success.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- REPLY.json");
                return 2;
            }
            SettingFileObject reply = JsonConvert.DeserializeObject<SettingFileObject>(File.ReadAllText(args[0]));
            // The ?. covers a file whose JSON is the literal null, which Json.NET deserializes to
            // null.
            if (string.IsNullOrEmpty(reply?.json_string))
            {
                log.TraceOutCritical("Settings reply " + args[0] + " has no json_string");
                Console.Error.WriteLine("error: " + args[0] + " has no json_string");
                return 1;
            }
            SettingFileJsonObject settings = JsonConvert.DeserializeObject<SettingFileJsonObject>(reply.json_string);
            Console.WriteLine("status: " + reply.status);
            Console.WriteLine("service_version: " + reply.service_version);
            Console.WriteLine(JsonConvert.SerializeObject(settings, Formatting.Indented));
            log.TraceOut("Read settings version " + settings?.version + " from " + args[0]);
            return 0;
        }
    }
}
