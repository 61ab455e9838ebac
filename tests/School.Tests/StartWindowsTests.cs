/*
 * Opens the contact dialog for a stored member and for an unknown card and checks its labels,
 * checks that the key test clears StaticIni._key when no key is found, and checks that Skin hands
 * a skin file to its engine object and later turns it off.
 */
using System.Windows.Forms;
using School.BLL;
using Xunit;

namespace School.Tests
{
    public class StartWindowsTests
    {
        [Fact]
        public void ContactDialogShowsTheMemberAndAnUnknownCardEmpty()
        {
            TestDb.New();
            MemberInfo member = new MemberInfo();
            member.hykh = "K001"; member.hyxm = "张三"; member.yddh = "13800000000"; member.gddh = "010-1234567";
            member.Add();

            联系电话 dialog = new 联系电话("K001");
            dialog.Show();
            Assert.Equal("K001", Ui.Find<Label>(dialog, "lblhykh").Text);
            Assert.Equal("张三", Ui.Find<Label>(dialog, "lblhyxm").Text);
            // The phone label shows the mobile number, a line break, then the fixed-line number.
            Assert.Equal("13800000000\r\n010-1234567", Ui.Find<Label>(dialog, "lbldh").Text);
            dialog.Close();

            dialog = new 联系电话("K404");
            dialog.Show();
            Assert.Equal("K404", Ui.Find<Label>(dialog, "lblhykh").Text);
            Assert.Equal("", Ui.Find<Label>(dialog, "lblhyxm").Text);
            // For an unknown card the number still shows while the name and phone labels stay
            // blank.
            Assert.Equal("", Ui.Find<Label>(dialog, "lbldh").Text.Trim());
            dialog.Close();
        }

        [Fact]
        public void KeyCheckFindsNoKeyAndClearsTheFlag()
        {
            // Set to true first so the assertion shows that locksoft cleared it.
            StaticIni._key = true;
            softkey.locksoft(new Form());
            Assert.False(StaticIni._key);
        }

        [Fact]
        public void SkinIsHandedToTheEngineAndSwitchedOff()
        {
            Skin.ShowFace("/skins/blue.ssk");
            Assert.Equal("/skins/blue.ssk", Skin.skin.SkinFile);
            Assert.True(Skin.skin.Active);
            Skin.RemoveSkin();
            Assert.False(Skin.skin.Active);
        }
    }
}
