/*
 * Loads the shipped preset definitions and exercises the preset menu and profile controls built on
 * them. ShippedProfiles points ProFiles at the icon XML, the group XML and the profile folder
 * under the startup path, then calls IniPro to read them. The other tests check the groups and
 * presets that result, the click path from a preset item to SubClick, the tri-state tree check
 * marks, the custom scrollbar's clamping and clicks, and the device list's row-by-row scrolling.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProFile;
using ProFile.Controls;
using Xunit;

namespace daltavik.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// The three paths must be set before IniPro, which reads from them.
        /// </summary>
        public static ProFiles ShippedProfiles()
        {
            ProFiles pro = new ProFiles();
            pro.ProIconXMLPath = Path.Combine(Application.StartupPath, "skins", "ProfileIcons.xml");
            pro.ProMainXMLPath = Path.Combine(Application.StartupPath, "Group.xml");
            pro.ProSubXMLPath = Path.Combine(Application.StartupPath, "profile");
            pro.IniPro();
            return pro;
        }

        [Fact]
        public void IniProReadsShippedGroupsAndPresetsWithKnownIcons()
        {
            ProFiles pro = ShippedProfiles();
            // The five groups are expected in this order, and no preset with the wmv icon may be
            // loaded.
            Assert.Equal(new[] { "video", "audio", "picture", "mobile", "apple" }, pro.PorFileMenuRList.Select(m => m.icon).ToArray());
            Assert.DoesNotContain(pro.PorFileSubRList, p => p.Icon == "wmv");
            Assert.Contains(pro.PorFileSubRList, p => p.Id == 120 && p.Format == "mp4");
            Assert.Equal(new[] { "bmp", "gif", "jpg", "png" },
                pro.PorFileSubRList.Where(p => p.DisplayName.Contains("Picture")).Select(p => p.Format).OrderBy(f => f).ToArray());
            // The working copy of the presets must hold as many entries as the loaded list.
            Assert.Equal(pro.PorFileSubRList.Count, pro.TempPorFileSubRList.Count);
            foreach (ProfilesForm.ProfileIcon p in pro.PorFileSubRList.Where(p => p.CusConfigList != null))
            {
                foreach (ProfilesForm.TagConfigItem c in p.CusConfigList)
                {
                    // In every custom setting list, an item's name and value are either both empty
                    // or both set.
                    Assert.All(c.ListItems, i => Assert.Equal(string.IsNullOrEmpty(i.m_strName), string.IsNullOrEmpty(i.m_strValue)));
                }
            }
        }

        [Fact]
        public void PresetClickRaisesSubClickAndClosesMenu()
        {
            ProFiles pro = ShippedProfiles();
            Control anchor = new Button();
            Form host = new Form();
            host.Controls.Add(anchor);
            host.Show();
            List<int> clicked = new List<int>();
            pro.Profilesform.SubClick += p => clicked.Add(p.Id);
            // The menu opens below the anchor with 120 as the argument. Preset 121 is then found
            // among the SubPan items by its Tag.
            pro.ShowE(anchor, new System.Drawing.Point(0, anchor.Height), 120);
            Control subPan = pro.Profilesform.Controls["SubPan"];
            ItemSubPanel item = subPan.Controls.OfType<ItemSubPanel>().First(i => (int)i.Tag == 121);
            Dialogs.Call(pro.Profilesform, "Isp_MouseUp", item, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(new[] { 121 }, clicked.ToArray());
            // Releasing the mouse on the item raises SubClick once with 121, stores 121 in the
            // anchor's Tag, and hides the menu.
            Assert.Equal(121, anchor.Tag);
            Assert.False(pro.Visible);
            host.Dispose();
        }

        [Fact]
        public void CheckNodesKeepsGroupStateInStepWithPresets()
        {
            // A Customize tree with one group of two presets. StateImageIndex 0 means none
            // checked, 1 all checked, and 2 some checked, as the assertions below expect.
            Profile.Customize cust = new Profile.Customize(7);
            TreeNode group = cust.treeView1.Nodes.Add("group");
            TreeNode[] subs = { group.Nodes.Add("a"), group.Nodes.Add("b") };
            cust.CheckNodes(subs[0]);
            Assert.Equal(0, group.StateImageIndex);
            subs[0].Checked = true;
            cust.CheckNodes(subs[0]);
            Assert.Equal(1, subs[0].StateImageIndex);
            // With one of two presets checked, the group shows the partial state but is itself
            // unchecked.
            Assert.Equal(2, group.StateImageIndex);
            Assert.False(group.Checked);
            subs[1].Checked = true;
            cust.CheckNodes(subs[1]);
            // With both presets checked, the group becomes fully checked.
            Assert.Equal(1, group.StateImageIndex);
            Assert.True(group.Checked);
            // Clicking a checked group clears it and both of its presets.
            Dialogs.Call(cust, "treeView1_NodeMouseClick", cust.treeView1, new TreeNodeMouseClickEventArgs(group, MouseButtons.Left, 1, 0, 0));
            Assert.Equal(0, group.StateImageIndex);
            Assert.False(subs[0].Checked || subs[1].Checked);
        }

        [Fact]
        public void ScrollbarKeepsValueInRangeAndReportsClicks()
        {
            Profile.CustomControls.CustomScrollbar bar = new Profile.CustomControls.CustomScrollbar();
            bar.Size = new System.Drawing.Size(15, 200);
            bar.Maximum = 100;
            bar.LargeChange = 10;
            bar.Value = 200;
            // Value is clamped to Maximum − LargeChange + 1 = 100 − 10 + 1 = 91.
            Assert.Equal(91, bar.Value);
            bar.Value = 0;
            int reported = 0;
            bar.MouseCaptureChanged += delegate { reported = bar.Value; };
            // A press and release at y = 150 on the 200-high track moves the value from 0 by one
            // LargeChange to 10. MouseCaptureChanged reports that value.
            Dialogs.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 7, 150, 0));
            Dialogs.Call(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 7, 150, 0));
            Assert.Equal(10, reported);
            // A press at y = 5, at the top end, lowers the value by one step from 10 to 9.
            Dialogs.Call(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 7, 5, 0));
            Assert.Equal(9, bar.Value);
        }

        [Fact]
        public void DeviceListScrollsOneRowAtATimeWithinItsItems()
        {
            // Fifteen devices are added to a menu that is expected to report 12 for DeviceCount.
            // Up starts disabled and Down enabled.
            ProfilesForm menu = new ProFiles().Profilesform;
            for (int i = 0; i < 15; i++)
            {
                menu.ItemMenuAdd(null, "Device " + i, "2", 100 + i);
            }
            Assert.Equal(12, menu.DeviceCount);
            Control devices = menu.Controls["DevicePan"];
            Control up = menu.Controls["UpBtn"], down = menu.Controls["DownBtn"];
            Assert.False(up.Enabled);
            Assert.True(down.Enabled);
            for (int i = 0; i < 5; i++)
            {
                // DevicePanItemLoct(1) moves one 26-pixel row down. Five calls stop after 3 rows,
                // the 15 − 12 rows that lie out of view.
                Dialogs.Call(menu, "DevicePanItemLoct", 1);
            }
            // At the end, the first item sits at −78 and the last at row 11, and Down is disabled.
            Assert.Equal(-3 * 26, devices.Controls[0].Top);
            Assert.Equal(11 * 26, devices.Controls[14].Top);
            Assert.True(up.Enabled);
            Assert.False(down.Enabled);
            // DevicePanItemLoct(0) moves back one row, to −52, and re-enables Down.
            Dialogs.Call(menu, "DevicePanItemLoct", 0);
            Assert.Equal(-2 * 26, devices.Controls[0].Top);
            Assert.True(down.Enabled);

            // The wheel over the device list, with the menu away from its host's corner.
            Form host = new Form();
            host.Size = new System.Drawing.Size(800, 600);
            menu.Location = new System.Drawing.Point(150, 120);
            host.Controls.Add(menu);
            host.Show();
            // The wheel point is given over the device list in the menu's own coordinates. With
            // the menu at (150, 120) in a shown host, those coordinates differ from the host's. A
            // positive delta must scroll back to the first row and disable Up.
            Dialogs.Call(menu, "FormSample_MouseWheel", menu, new MouseEventArgs(MouseButtons.None, 0, devices.Left + 5, devices.Top + 5, 120));
            Assert.Equal(0, devices.Controls[0].Top);
            Assert.False(up.Enabled);
            host.Dispose();
        }
    }
}
