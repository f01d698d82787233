/*
 * These tests deserialize settings with Json.NET. The first test reads a reply whose json_string
 * holds a second JSON document, and the second reads the JWT-form object directly. Both check
 * which fields are filled and which keep their null or zero defaults.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace VelnoVan
{
    public class SettingsTests
    {
        [Fact]
        public void ReplyIsReadAndItsJsonStringReadASecondTime()
        {
            // Json.NET's reader accepts the single quotes. Serializing the dictionary stores this
            // text as a plain string value, so json_string comes back exactly as written here.
            string settings = "{'version':'3','Desktop':{'thermal':'on','intervalTimer':{'thermal':60,'wmi':{'every':5}},"
                + "'totalCollectTime':'24','UploadDirectlyFileCount':4,'AveragingBusyTime':['9:00']},"
                + "'Notebook':{'battery_power':'off'}}";
            string reply = JsonConvert.SerializeObject(new Dictionary<string, string>
            {
                { "status", "OK" }, { "service_version", "1.2" }, { "json_string", settings }
            });

            SettingFileObject file = JsonConvert.DeserializeObject<SettingFileObject>(reply);
            SettingFileJsonObject json = JsonConvert.DeserializeObject<SettingFileJsonObject>(file.json_string);

            Assert.Equal(("OK", "1.2", "3"), (file.status, file.service_version, json.version));
            Assert.Equal("on", json.Desktop.thermal);
            // The test expects a whole number inside intervalTimer to arrive as a long, hence 60L,
            // and a nested object to arrive as a JToken, hence the cast below.
            Assert.Equal(60L, json.Desktop.intervalTimer["thermal"]);
            Assert.Equal(5, ((JToken)json.Desktop.intervalTimer["wmi"])["every"].Value<int>());
            Assert.Equal(("24", 4), (json.Desktop.totalCollectTime, json.Desktop.UploadDirectlyFileCount));
            Assert.Equal(new[] { "9:00" }, json.Desktop.AveragingBusyTime);
            Assert.Equal("off", json.Notebook.battery_power);
            // A key absent from the JSON keeps its default: null for reference fields and 0 for
            // ints, as the Notebook checks here and the JWT checks below show.
            Assert.Null(json.Notebook.Redistribute2NotbusyTime);
            Assert.Equal(0, json.Notebook.UploadDirectlyFileCount);
        }

        [Fact]
        public void JwtFormLeavesOmittedListsAndSectionsNull()
        {
            SettingFileJWTObject jwt = JsonConvert.DeserializeObject<SettingFileJWTObject>(
                "{'Version':'2','Model':'X1','Enable':'true','IndividualModels':['X2'],'Desktop':{'upload':'on'}}");

            Assert.Equal(("2", "X1", "true"), (jwt.Version, jwt.Model, jwt.Enable));
            Assert.Equal(new[] { "X2" }, jwt.IndividualModels);
            Assert.Equal("on", jwt.Desktop.upload);
            Assert.Equal(0, jwt.Desktop.UploadDirectlyFileCount);
            Assert.Null(jwt.BlackModels);
            Assert.Null(jwt.Notebook);
        }
    }
}
