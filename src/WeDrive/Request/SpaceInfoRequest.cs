/*
 * Body is only the inherited spaceid, with no fields of its own.
 */
namespace VelraTro.Wechat.Work.WeDrive.Request
{
    public class SpaceInfoRequest : BaseSpaceIdRequest
    {
    }
}
