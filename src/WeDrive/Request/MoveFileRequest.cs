/*
 * Sends a fatherid, a replace flag that is always written, and fileid as a JSON array so several
 * ids go in one request. MoveFileResponse carries a FileList in reply.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class MoveFileRequest
    {
        [JsonPropertyName("fatherid")]
        [JsonProperty("fatherid")]
        public virtual string FatherId { get; set; }

        [JsonPropertyName("replace")]
        [JsonProperty("replace")]
        public virtual bool Replace { get; set; }

        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual IEnumerable<string> FileId { get; set; }
    }
}
