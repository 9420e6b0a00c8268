/*
 * Lists under the inherited spaceid and fatherid with a sort type, a start offset and a limit; all
 * three ints are always sent, as 0 when unset.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class FileListRequest : BaseFileRequest
    {
        [JsonPropertyName("sort_type")]
        [JsonProperty("sort_type")]
        public virtual int SortType { get; set; }

        [JsonPropertyName("start")]
        [JsonProperty("start")]
        public virtual int Start { get; set; }

        [JsonPropertyName("limit")]
        [JsonProperty("limit")]
        public virtual int Limit { get; set; }
    }
}
