/*
 * Pairs one fileid with new_name; RenameFileResponse reads back a single FileInfo under the file
 * key.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class RenameFileRequest
    {
        [JsonPropertyName("fileid")]
        [JsonProperty("fileid")]
        public virtual string FileId { get; set; }

        [JsonPropertyName("new_name")]
        [JsonProperty("new_name")]
        public virtual string NewName { get; set; }
    }
}
