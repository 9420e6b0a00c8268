/*
 * Body is just the fileid inherited from FileInfoRequest.
 */
namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class ShareFileRequest : FileInfoRequest
    {
    }
}
