/*
 * Four security switches for a file, read from FilePermissionResponse.SecureSetting. None has an
 * ignore rule, so a new instance serializes all four as false rather than leaving them out.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class FileSecureSetting
    {
        [JsonPropertyName("enable_readonly_copy")]
        [JsonProperty("enable_readonly_copy")]
        public virtual bool EnableReadonlyCopy { get; set; }

        [JsonPropertyName("modify_only_by_admin")]
        [JsonProperty("modify_only_by_admin")]
        public virtual bool ModifyOnlyByAdmin { get; set; }

        [JsonPropertyName("enable_readonly_comment")]
        [JsonProperty("enable_readonly_comment")]
        public virtual bool EnableReadonlyComment { get; set; }

        [JsonPropertyName("ban_share_external")]
        [JsonProperty("ban_share_external")]
        public virtual bool BanShareExternal { get; set; }
    }
}
