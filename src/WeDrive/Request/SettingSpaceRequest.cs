/*
 * Space-level settings: four flags and two int values alongside the inherited spaceid. No field
 * has an ignore rule, so every call writes all six; a caller changing one setting must fill in the
 * rest, or they go out as false or 0 instead of being left out.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class SettingSpaceRequest : BaseSpaceIdRequest
    {
        [JsonPropertyName("enable_watermark")]
        [JsonProperty("enable_watermark")]
        public bool EnableWatermark { get; set; }

        [JsonPropertyName("enable_confidential_mode")]
        [JsonProperty("enable_confidential_mode")]
        public bool EnableConfidentialMode { get; set; }

        [JsonPropertyName("share_url_no_approve")]
        [JsonProperty("share_url_no_approve")]
        public bool ShareUrlNoApprove { get; set; }

        [JsonPropertyName("share_url_no_approve_default_auth")]
        [JsonProperty("share_url_no_approve_default_auth")]
        public int ShareUrlNoApproveDefaultAuth { get; set; }

        [JsonPropertyName("default_file_scope")]
        [JsonProperty("default_file_scope")]
        public int DefaultFileScope { get; set; }

        [JsonPropertyName("ban_share_external")]
        [JsonProperty("ban_share_external")]
        public bool BanShareExternal { get; set; }
    }
}
