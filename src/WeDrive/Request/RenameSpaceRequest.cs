/*
 * Adds space_name to the inherited spaceid; the property is not virtual, unlike most request
 * fields.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class RenameSpaceRequest : BaseSpaceIdRequest
    {
        [JsonPropertyName("space_name")]
        [JsonProperty("space_name")]
        public string SpaceName { get; set; }
    }
}
