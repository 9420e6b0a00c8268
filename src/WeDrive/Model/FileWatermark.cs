/*
 * Extends the watermark options with two force flags; as a subclass it serializes the four base
 * keys plus force_by_admin and force_by_space_admin.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Model
{
    public class FileWatermark : FileSimpleWatermark
    {
        [JsonPropertyName("force_by_admin")]
        [JsonProperty("force_by_admin")]
        public virtual bool ForceByAdmin { get; set; }

        [JsonPropertyName("force_by_space_admin")]
        [JsonProperty("force_by_space_admin")]
        public virtual bool ForceBySpaceAdmin { get; set; }
    }
}
