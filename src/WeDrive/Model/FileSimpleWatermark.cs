/*
 * Watermark text, margin type and two display flags. SettingFileSecureRequest sends this base
 * type, while FilePermissionResponse reads the FileWatermark subclass, which adds two force flags.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class FileSimpleWatermark
    {
        [JsonPropertyName("text")]
        [JsonProperty("text")]
        public virtual string Text { get; set; }

        [JsonPropertyName("margin_type")]
        [JsonProperty("margin_type")]
        public virtual int MarginType { get; set; }

        [JsonPropertyName("show_visitor_name")]
        [JsonProperty("show_visitor_name")]
        public virtual bool ShowVisitorName { get; set; }

        [JsonPropertyName("show_text")]
        [JsonProperty("show_text")]
        public virtual bool ShowText { get; set; }
    }
}
