/*
 * Carries only the spaceid inherited from BaseSpaceIdRequest.
 */
namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class DismissSpaceRequest : BaseSpaceIdRequest
    {
    }
}
