/*
 * Adds permission entries to the spaceid inherited from BaseSpaceIdRequest; DeleteSpaceAclRequest
 * reuses this shape with no extra fields.
 */
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class AddSpaceAclRequest : BaseSpaceIdRequest
    {
        [JsonPropertyName("auth_info")]
        [JsonProperty("auth_info")]
        public IEnumerable<AuthInfo> AuthInfo { get; set; }
    }
}
