/*
 * Pairs an inherit flag with permission entries; FilePermissionResponse reads it from
 * inherit_father_auth.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class FileInheritFatherAuth
    {
        [JsonPropertyName("auth_list")]
        [JsonProperty("auth_list")]
        public virtual IEnumerable<AuthInfo> AuthList { get; set; }

        [JsonPropertyName("inherit")]
        [JsonProperty("inherit")]
        public virtual bool Inherit { get; set; }
    }
}
