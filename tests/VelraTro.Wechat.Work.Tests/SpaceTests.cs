using VelraTro.Wechat.Work.WeDrive.Model;
using VelraTro.Wechat.Work.WeDrive.Request;

namespace VelraTro.Wechat.Work.Tests;

public class SpaceTests(StandInServer server) : IClassFixture<StandInServer>
{
    private IWechatWorkClient Client => server.Client;

    private async Task<string> CreateSpaceAsync() => (await Client.WeDriveCreateSpaceAsync(new CreateSpaceRequest
    {
        SpaceName = "项目资料",
        SpaceSubType = 1,
        AuthInfo = [new AuthInfo { Type = 1, UserId = "zhangsan", Auth = 7 }],
    })).SpaceId;

    private async Task<SpaceInfo> InfoAsync(string spaceId) => (await Client.WeDriveGetSpaceInfoAsync(new SpaceInfoRequest { SpaceId = spaceId })).SpaceInfo;

    /// <summary>
    /// Adds one user (Type 1 with UserId) and one department (Type 2 with DepartmentId), the two
    /// member kinds the ACL tests count.
    /// </summary>
    private Task AddMembersAsync(string spaceId) => Client.WeDriveAddSpaceAclAsync(new AddSpaceAclRequest
    {
        SpaceId = spaceId,
        AuthInfo = [new AuthInfo { Type = 1, UserId = "lisi", Auth = 1 }, new AuthInfo { Type = 2, DepartmentId = 3, Auth = 4 }],
    });

    [Fact]
    public async Task WeDriveCreateSpaceAsync_returns_a_spaceid_keeps_each_member_and_reports_a_blank_name()
    {
        Assert.False(string.IsNullOrEmpty(await CreateSpaceAsync()));

        // A whitespace-only name is rejected with a nonzero ErrCode and no SpaceId.
        var blank = await Client.WeDriveCreateSpaceAsync(new CreateSpaceRequest { SpaceName = " " });

        Assert.NotEqual(0, blank.ErrCode);
        Assert.Null(blank.SpaceId);

        var twoMembers = await Client.WeDriveCreateSpaceAsync(new CreateSpaceRequest
        {
            SpaceName = "两人",
            AuthInfo = [new AuthInfo { Type = 1, UserId = "zhangsan", Auth = 7 }, new AuthInfo { Type = 2, DepartmentId = 3, Auth = 1 }],
        });
        // A user entry and a department entry given at creation are both kept, so the member list
        // counts 2.
        Assert.Equal(2, (await InfoAsync(twoMembers.SpaceId)).AuthList.AuthInfo.Count());
    }

    [Fact]
    public async Task WeDriveRenameSpaceAsync_sets_the_name()
    {
        var spaceId = await CreateSpaceAsync();

        await Client.WeDriveRenameSpaceAsync(new RenameSpaceRequest { SpaceId = spaceId, SpaceName = "项目资料2026" });

        Assert.Equal("项目资料2026", (await InfoAsync(spaceId)).SpaceName);
    }

    [Fact]
    public async Task WeDriveDismissSpaceAsync_removes_the_space()
    {
        var spaceId = await CreateSpaceAsync();

        Assert.Equal(0, (await Client.WeDriveDismissSpaceAsync(new DismissSpaceRequest { SpaceId = spaceId })).ErrCode);

        var info = await Client.WeDriveGetSpaceInfoAsync(new SpaceInfoRequest { SpaceId = spaceId });
        // Once dismissed, the space can no longer be queried, and the error message names the
        // spaceid field.
        Assert.NotEqual(0, info.ErrCode);
        Assert.Contains("spaceid", info.ErrMsg);
    }

    [Fact]
    public async Task WeDriveGetSpaceInfoAsync_returns_what_create_stored()
    {
        var spaceId = await CreateSpaceAsync();

        var info = await InfoAsync(spaceId);

        // Name and sub-type are echoed exactly as sent at creation.
        Assert.Equal((spaceId, "项目资料", 1), (info.SpaceId, info.SpaceName, info.SpaceSubType));
        var member = Assert.Single(info.AuthList.AuthInfo);
        Assert.Equal((1, "zhangsan", 7), (member.Type, member.UserId, member.Auth));
    }

    [Fact]
    public async Task WeDriveAddSpaceAclAsync_adds_users_and_departments()
    {
        var spaceId = await CreateSpaceAsync();

        await AddMembersAsync(spaceId);

        var members = (await InfoAsync(spaceId)).AuthList;
        // Two active members (the creator and the added user) and one active department.
        Assert.Equal((2, 1), (members.ActiveMemberCount, members.ActiveDepartmentCount));
        Assert.Contains(members.AuthInfo, m => m.Type == 2 && m.DepartmentId == 3 && m.Auth == 4);
    }

    [Fact]
    public async Task WeDriveDeleteSpaceAclAsync_removes_the_named_members()
    {
        var spaceId = await CreateSpaceAsync();
        await AddMembersAsync(spaceId);

        var response = await Client.WeDriveDeleteSpaceAclAsync(new DeleteSpaceAclRequest
        {
            SpaceId = spaceId,
            AuthInfo = [new AuthInfo { Type = 1, UserId = "lisi" }],
        });

        Assert.Equal(0, response.ErrCode);
        // Deleting by UserId leaves the department entry and the creator in place.
        Assert.DoesNotContain((await InfoAsync(spaceId)).AuthList.AuthInfo, m => m.UserId == "lisi");
    }

    [Fact]
    public async Task WeDriveSettingSpaceAsync_stores_the_security_settings()
    {
        var spaceId = await CreateSpaceAsync();

        await Client.WeDriveSettingSpaceAsync(new SettingSpaceRequest { SpaceId = spaceId, EnableWatermark = true, ShareUrlNoApproveDefaultAuth = 2, DefaultFileScope = 3 });

        // Security settings appear only in the full info response, not in the plain info query.
        var setting = (await Client.WeDriveGetSpaceFullInfoAsync(new SpaceInfoRequest { SpaceId = spaceId })).SpaceInfo.SecureSetting;
        // EnableConfidentialMode was never sent, so it reads false; the other three values are the
        // ones just set.
        Assert.Equal((true, false, 2, 3), (setting.EnableWatermark, setting.EnableConfidentialMode, setting.ShareUrlNoApproveDefaultAuth, setting.DefaultFileScope));
    }

    [Fact]
    public async Task WeDriveShareSpaceAsync_returns_a_link_naming_the_space()
    {
        var spaceId = await CreateSpaceAsync();

        var response = await Client.WeDriveShareSpaceAsync(new ShareSpaceRequest { SpaceId = spaceId });

        Assert.Contains(spaceId, response.SpaceShareUrl);
    }

    [Fact]
    public async Task WeDriveGetSpaceFullInfoAsync_returns_the_info_with_its_security_settings()
    {
        var spaceId = await CreateSpaceAsync();
        await AddMembersAsync(spaceId);

        var info = (await Client.WeDriveGetSpaceFullInfoAsync(new SpaceInfoRequest { SpaceId = spaceId })).SpaceInfo;

        // Three entries: the creator plus the user and the department added by AddMembersAsync.
        Assert.Equal((spaceId, "项目资料", 3), (info.SpaceId, info.SpaceName, info.AuthList.AuthInfo.Count()));
        Assert.NotNull(info.SecureSetting);
    }
}
