/*
 * Request for a new space with a name, initial permission entries and a sub type. It carries no
 * spaceid, and SpaceSubType, having no ignore rule, is sent as 0 when unset.
 */
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class CreateSpaceRequest
    {
        [JsonPropertyName("space_name")]
        [JsonProperty("space_name")]
        public string SpaceName { get; set; }

        [JsonPropertyName("auth_info")]
        [JsonProperty("auth_info")]
        public IEnumerable<AuthInfo> AuthInfo { get; set; }

        [JsonPropertyName("space_sub_type")]
        [JsonProperty("space_sub_type")]
        public int SpaceSubType { get; set; }
    }
}
