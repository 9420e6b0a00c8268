/*
 * Gathers a file's permission state from one reply: share range, secure settings, inherited
 * permissions, member entries and a watermark. Each nested object, and the member sequence, stays
 * null when its key is absent from the JSON, so callers must null-check before reading fields.
 * FileMemberList reuses AuthInfo, so its entries follow that type's keys.
 */
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class FilePermissionResponse : BaseResponse
    {
        [JsonPropertyName("share_range")]
        [JsonProperty("share_range")]
        public virtual FileShareRange ShareRange { get; set; }

        [JsonPropertyName("secure_setting")]
        [JsonProperty("secure_setting")]
        public virtual FileSecureSetting SecureSetting { get; set; }

        [JsonPropertyName("inherit_father_auth")]
        [JsonProperty("inherit_father_auth")]
        public virtual FileInheritFatherAuth InheritFatherAuth { get; set; }

        [JsonPropertyName("file_member_list")]
        [JsonProperty("file_member_list")]
        public virtual IEnumerable<AuthInfo> FileMemberList { get; set; }

        [JsonPropertyName("watermark")]
        [JsonProperty("watermark")]
        public virtual FileWatermark Watermark { get; set; }
    }
}
