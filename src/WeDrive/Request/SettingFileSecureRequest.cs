/*
 * Adds a FileSimpleWatermark to the inherited fileid; that type lacks the two force flags
 * FileWatermark has.
 */
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class SettingFileSecureRequest : FileInfoRequest
    {
        [JsonPropertyName("watermark")]
        [JsonProperty("watermark")]
        public virtual FileSimpleWatermark Watermark { get; set; }
    }
}
