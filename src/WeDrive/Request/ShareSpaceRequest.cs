/*
 * Body is just the spaceid from BaseSpaceIdRequest.
 */
namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class ShareSpaceRequest : BaseSpaceIdRequest
    {
    }
}
