/*
 * Adds a file_list object to BaseResponse; its FileInfo entries are at FileList.Item.
 */
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class MoveFileResponse : BaseResponse
    {
        [JsonPropertyName("file_list")]
        [JsonProperty("file_list")]
        public virtual FileList FileList { get; set; }
    }
}
