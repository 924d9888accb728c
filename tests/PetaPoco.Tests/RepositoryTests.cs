/*
 * Runs the member, point, branch and item-type models through their repositories on the SQL Server
 * fixture. The constructor points SqlEnvironment at the fixture before each test. BranchType
 * writes the mode both into SqlEnvironment and into the database, so the settings and the stored
 * mode always agree. The theory shows that type "0", and type "2" without focus, resolve
 * openid-m0001 to store member S0001, while type "2" with focus "1" resolves it to M0001. The
 * other tests cover registering twice, binding a mobile in store mode where a failed bind keeps
 * the earlier binding, and point paging. They also cover the branch list in store mode and item
 * types listed without repeats.
 */
using System.Linq;
using Assistant.Kernel;
using PetaPoco.Infrastructure.Core;
using Xunit;

namespace PetaPoco.Tests
{
    /// <summary>014's member and shop jobs as 015 calls them, through 010's repositories and the PetaPoco stand-in, on the
    /// SQL Server stand-in. The branch settings are process-wide, so every test stays in this one class (run one at a time).</summary>
    public class RepositoryTests
    {
        public RepositoryTests() => SqlEnvironment.ConnectionString = SqlServerFixture.ConnectionString;

        /// <summary>The shop's mode in the settings and in its database (t_sys_system Is_Distributed, selrofen_sys_company ch_focus).</summary>
        static void BranchType(string type, string focus = "0")
        {
            // The settings are static, so each test sets the mode it needs rather than relying on
            // an earlier test.
            SqlEnvironment.BranchType = type;
            SqlEnvironment.Focus = focus;
            using (var c = new System.Data.SqlClient.SqlConnection(SqlServerFixture.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand("UPDATE t_sys_system SET sys_var_value = @0 WHERE sys_var_id = 'Is_Distributed'; UPDATE selrofen_sys_company SET ch_focus = @1", c))
            {
                // @0 and @1 fill both UPDATEs in one batch: the Is_Distributed row takes type, and
                // every selrofen_sys_company row takes focus.
                cmd.Parameters.AddWithValue("@0", type);
                cmd.Parameters.AddWithValue("@1", focus);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        [Theory]
        [InlineData("0", "0", "S0001", "门店会员")]
        [InlineData("2", "0", "S0001", "门店会员")]
        [InlineData("2", "1", "M0001", "金卡会员")]
        public void BranchTypeChoosesHeadOfficeOrStoreTables(string type, string focus, string memberNo, string memberType)
        {
            BranchType(type, focus);
            var member = MemberModel.GetInstance.GetActivityByName("openid-m0001");
            Assert.Equal(memberNo, member.memberNo);
            Assert.Equal(memberType, member.memberType);
        }

        [Fact]
        public void RegisterTwiceAnswersExistingMemberAndBindsTheNewOpenId()
        {
            BranchType("1");
            string msg;
            // Reister reports success both times; only the message tells a new member from an
            // existing one.
            Assert.True(MemberModel.GetInstance.Reister("13900000501", "openid-r1", out msg));
            Assert.Equal("用户注册成功", msg);
            Assert.True(MemberModel.GetInstance.Reister("13900000501", "openid-r2", out msg));
            Assert.Equal("用户已存在", msg);
            // The second open id now resolves to the same member, so the repeat registration bound
            // it.
            Assert.Equal("13900000501", MemberModel.GetInstance.GetActivityByName("openid-r2").memberNo);
        }

        [Fact]
        public void BindMemberTelInStoreModeBindsTheStoreMember()
        {
            BranchType("0");
            Assert.Equal("S0002", MemberModel.GetInstance.BindMemberTel("openid-s2", "13700000002").memberNo);
            Assert.Equal("SC0002", MemberModel.GetInstance.GetActivityByName("openid-s2").memberCrad);
            // An unknown mobile makes BindMemberTel answer null.
            Assert.Null(MemberModel.GetInstance.BindMemberTel("openid-s2", "13700009999"));
            // The failed bind rolls back its unbinding: the open id stays with S0002.
            Assert.Equal("SC0002", MemberModel.GetInstance.GetActivityByName("openid-s2").memberCrad);
        }

        [Fact]
        public void PointListPagesNewestFirst()
        {
            BranchType("1");
            // M0001 has three point records in all, as GetRecordCount shows; this call answers two
            // of them, the later date first.
            var page = MemberPointModel.GetInstance.GetPointList("M0001", 2, 3);
            Assert.Equal(new[] { "2024-02-05", "2024-01-05" }, page.Select(p => p.date));
            // Points are compared as decimals, so 30 and 10 must match exactly.
            Assert.Equal(new[] { 30m, 10m }, page.Select(p => p.point));
            Assert.Equal("充值付款积分", page[0].des);
            Assert.Equal("3", MemberPointModel.GetInstance.GetRecordCount("M0001"));
        }

        [Fact]
        public void BranchListInStoreModeIsTheStoreItself()
        {
            BranchType("0");
            // In store mode the list holds exactly one entry, the shop itself, whatever name is
            // searched, and its count is "1".
            Assert.Equal("示例餐厅", BranchModel.GetInstance.GetBranchLog("二店", 1, 10).Single().name);
            Assert.Equal("1", BranchModel.GetInstance.GetRecordCount("二店"));
        }

        [Fact]
        public void ItemTypesInStoreModeListEachCategoryOnce()
        {
            BranchType("0");
            var types = ItemTypeModel.GetInstance.GetItemType("S1").Select(t => t.type_no).ToList();
            Assert.Contains("01", types);
            // Comparing with Distinct fails if any type_no is listed twice, which would happen if
            // a category appeared more than once in the joined rows.
            Assert.Equal(types.Distinct(), types);
        }
    }
}
