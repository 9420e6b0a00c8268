/*
 * Returns one FileInfo under the file key; the alias pins FileInfo to the model type rather than
 * any other FileInfo in scope.
 */
using VelraTro.Wechat.Response;
using VelraTro.Wechat.Work.WeDrive.Model;
using Newtonsoft.Json;
using System.Text.Json.Serialization;
using FileInfo = VelraTro.Wechat.Work.WeDrive.Model.FileInfo;

namespace VelraTro.Wechat.Work.WeDrive.Response
{
    public class RenameFileResponse : BaseResponse
    {
        [JsonPropertyName("file")]
        [JsonProperty("file")]
        public virtual FileInfo File { get; set; }
    }
}
