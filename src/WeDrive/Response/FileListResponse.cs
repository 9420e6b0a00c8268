/*
 * Adds paging fields to BaseResponse: has_more, next_start and file_list, whose entries sit one
 * level down at FileList.Item. A missing file_list deserializes as null, so check it before
 * reading Item.
 */
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class FileListResponse : BaseResponse
    {
        [JsonPropertyName("has_more")]
        [JsonProperty("has_more")]
        public virtual bool HasMore { get; set; }

        [JsonPropertyName("next_start")]
        [JsonProperty("next_start")]
        public virtual int NextStart { get; set; }

        [JsonPropertyName("file_list")]
        [JsonProperty("file_list")]
        public virtual FileList FileList { get; set; }
    }
}
