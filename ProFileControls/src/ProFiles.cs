/*
 * Shows a drop-down panel that hosts a ProfilesForm and fills it from three XML sources: an icon
 * sheet description, a main-menu group file and a folder of per-profile files. IniPro runs the
 * readers in a fixed order, because the group reader and the profile reader keep only entries
 * whose icon name the icon reader found. The full lists loaded here serve as the catalogue, while
 * the Temp lists hold the subset actually put on the form. The customize handler rebuilds the Temp
 * lists from a tree dialog and repopulates the form. ShowE opens the panel next to a control, and
 * a profile click writes that profile's Id into the control's Tag.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml;
using System.IO;

namespace ProFile.Controls
{
    /// <summary>
    /// The drop-down holds a single ToolStripControlHost item wrapping the ProfilesForm, so the
    /// panel's whole content is that form.
    /// </summary>
    public class ProFiles: ToolStripDropDown
    {

        #region 下位菜单内部窗体
        ProfilesForm _ProfilesForm;

        [System.ComponentModel.Category("下位菜单内部窗体")] 
        public ProfilesForm Profilesform
        {
            get { return _ProfilesForm; }
            set { _ProfilesForm = value; }
        }
        #endregion

        #region 构造函数
        public ProFiles()
        {
            Padding = System.Windows.Forms.Padding.Empty;
            Margin = System.Windows.Forms.Padding.Empty;
            // The inner form is laid out for the default font, not the larger menu font.
            Font = Control.DefaultFont;
            // The form receives this drop-down in its constructor, and SubClick is wired before
            // the form is hosted.
            this.Profilesform = new ProfilesForm(this);
            this.Profilesform.SubClick += new ProfilesForm.SubClickDel(Profilesform_SubClick);
            // The popup is sized from the form when it is created; ShowE gives it the form's
            // current size each time it opens.
            CreateHost(_ProfilesForm);
        }
        /// <summary>
        /// _controlHost is set once by CreateHost; _control is the anchor control passed to the
        /// most recent ShowE and stays null until then.
        /// </summary>
        ToolStripControlHost _controlHost;
        Control _control;

        public Control control
        {
            get { return _control; }
        }
        /// <summary>
        /// Wraps the form in a fixed-size host item with no padding or margin, aligned top-left,
        /// and sizes the drop-down to the form plus its own padding. The constructor cleared
        /// Padding, so a 300x200 form gives a 300x200 drop-down. AutoSize is off so the host keeps
        /// whatever size it is given.
        /// </summary>
        void CreateHost(Control control)
        {
            if (control == null)
                throw new ArgumentException("control");

            this._controlHost = new ToolStripControlHost(control, "popupControlHost");
            this._controlHost.AutoSize = false;
            this._controlHost.ControlAlign = ContentAlignment.TopLeft;
            this._controlHost.Padding = System.Windows.Forms.Padding.Empty;
            this._controlHost.Margin = System.Windows.Forms.Padding.Empty;
            this.Size = new System.Drawing.Size(control.Size.Width + this.Padding.Horizontal, control.Size.Height + this.Padding.Vertical);
            this.Items.Add(_controlHost);
        }

        /// <summary>
        /// Needs the three path properties set first. The order is required: ReadProFileXML fills
        /// the icon dictionaries that the next two readers filter against, and CopyList must follow
        /// them so the displayed lists start as full copies. No list is cleared here, so each call
        /// appends to what earlier calls loaded. An exception from the group or profile reader
        /// skips the remaining steps and is shown in a message box.
        /// </summary>
        public void IniPro()
        {
            try
            {
                ReadProFileXML();
                ReadProMainIconXML();
                ReadAddSub();
                CopyList(PorFileMenuRList, PorFileSubRList);
                AddProMain();
                AddSub();
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.ToString());
            }
        }
        #endregion

        #region 属性
        /// <summary>
        /// These paths are read only by IniPro's readers; ProIconXMLPath and ProMainXMLPath name
        /// files, ProSubXMLPath names a folder.
        /// </summary>
        string _ProIconXMLPath = string.Empty;
        [System.ComponentModel.Category("XML路径")]
        public string ProIconXMLPath
        {
            get { return _ProIconXMLPath; }
            set { _ProIconXMLPath = value;}
        }
        string _ProMainXMLPath = string.Empty;
        [System.ComponentModel.Category("XML路径")]
        public string ProMainXMLPath
        {
            get { return _ProMainXMLPath; }
            set { _ProMainXMLPath = value; }
        }
        string _ProSubXMLPath = string.Empty;
        [System.ComponentModel.Category("XML路径")]
        public string ProSubXMLPath
        {
            get { return _ProSubXMLPath; }
            set { _ProSubXMLPath = value; }
        }
        #endregion

        #region 获取配置文件
        /// <summary>
        /// One group entry from the main-menu file; id is matched against each profile's GroupID,
        /// and icon must be a key of MenuIconsList for the entry to be kept.
        /// </summary>
        public struct PorFileMenu
        {
            public int id;
            public string title;
            public string icon;
            public string Class;
            public string BackColor;
            public string FontColor;
            public int sort;
        }
        /// <summary>
        /// PorFileMenuRList and PorFileSubRList hold everything loaded; the Temp lists hold what
        /// the form shows, starting as copies made by CopyList and replaced by the customize
        /// dialog.
        /// </summary>
        public List<PorFileMenu> PorFileMenuRList = new List<PorFileMenu>();
        public List<ProfilesForm.ProfileIcon> PorFileSubRList = new List<ProfilesForm.ProfileIcon>();
        public List<PorFileMenu> TempPorFileMenuRList = new List<PorFileMenu>();
        public List<ProfilesForm.ProfileIcon> TempPorFileSubRList = new List<ProfilesForm.ProfileIcon>();
        /// <summary>
        /// Each dictionary maps an icon name to its rectangle inside the matching sheet bitmap
        /// below; icons are cut out of the sheet with those rectangles.
        /// </summary>
        public Dictionary<string, Rectangle> MenuIconsList = new Dictionary<string, Rectangle>();
        public Dictionary<string, Rectangle> ProfileIconsList = new Dictionary<string, Rectangle>();
        public Dictionary<string, Rectangle> ProfileIconsExList = new Dictionary<string, Rectangle>();
        public Bitmap MenuIconsImage;
        public Bitmap ProfileIconsImage;
        public Bitmap ProfileIconsExImage;
        /// <summary>
        /// A missing file returns silently and leaves the dictionaries empty, so the later readers
        /// then keep no entries. Errors are shown here and not rethrown, so IniPro goes on with
        /// whatever was assigned before the failure.
        /// </summary>
        private void ReadProFileXML()
        {
            try
            { 
                string xmlPath = ProIconXMLPath;
                if (!System.IO.File.Exists(xmlPath))
                {
                    return;
                }
                string ImagePath = string.Empty;

                // Each section yields its rectangles and, through ImagePath, the sheet's file
                // name, which is resolved under the skins folder beside the executable.
                MenuIconsList = Profile.ImageHelper.getImageScopeFromXML(xmlPath, out ImagePath, "ProfileMenuIcons");
                MenuIconsImage = (Bitmap)Bitmap.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "skins", ImagePath));
                ProfileIconsList = Profile.ImageHelper.getImageScopeFromXML(xmlPath, out ImagePath, "ProfileIcons");
                ProfileIconsImage = (Bitmap)Bitmap.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "skins", ImagePath));
                ProfileIconsExList = Profile.ImageHelper.getImageScopeFromXML(xmlPath, out ImagePath, "ProfileIconsEx");
                ProfileIconsExImage = (Bitmap)Bitmap.FromFile(Path.Combine(System.Windows.Forms.Application.StartupPath, "skins", ImagePath));
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.ToString());
            }
        }
        /// <summary>
        /// Reads each Item element directly under the Group root into a PorFileMenu; other element
        /// names are skipped, a missing file returns with no entries, and errors go up to IniPro.
        /// </summary>
        private void ReadProMainIconXML()
        {
            try
            {
                string xmlPath = ProMainXMLPath;
                if (!System.IO.File.Exists(xmlPath))
                { 
                    return; 
                }
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(xmlPath);
                // If the root element is not Group, root is null and the next line throws.
                XmlNode root = xmldoc.SelectSingleNode("Group");
                XmlNodeList RootNodelist = root.SelectNodes("*");//得到root结点下的所有子元素
                for (int i = 0; i < RootNodelist.Count; i++)//遍历root结点下的所有子节点
                {
                    // SelectNodes("*") matches elements only, so this cast always succeeds.
                    XmlElement xe = (XmlElement)RootNodelist.Item(i);
                    string content = xe.LocalName;
                    if (content == "Item")
                    {
                        PorFileMenu PorFileTemp = new PorFileMenu();
                        PorFileTemp.title = xe.GetAttribute("title");
                        PorFileTemp.icon = xe.GetAttribute("icon");
                        PorFileTemp.Class = xe.GetAttribute("type");
                        // GetAttribute returns an empty string for a missing attribute and
                        // Convert.ToInt32 throws on it, so an Item without sort or id ends the
                        // read; items added before it remain.
                        PorFileTemp.sort = Convert.ToInt32(xe.GetAttribute("sort"));
                        PorFileTemp.id = Convert.ToInt32(xe.GetAttribute("id"));
                        PorFileTemp.BackColor = xe.GetAttribute("BackColor");
                        PorFileTemp.FontColor = xe.GetAttribute("FontColor");
                        // Items whose icon is not in MenuIconsList are dropped, which lets
                        // AddProMain and the customize handler index that dictionary without a
                        // check.
                        if (MenuIconsList.ContainsKey(PorFileTemp.icon))
                            PorFileMenuRList.Add(PorFileTemp);
                    }
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Every file in the folder is parsed as one profile. A file that is not XML, or that has
        /// no Profile root, throws and stops the whole load. A missing folder leaves the list empty.
        /// </summary>
        private void ReadAddSub()
        {
            // Profiles are appended in the order Directory.GetFiles returns the files.
            string fPath = ProSubXMLPath;
            if (!Directory.Exists(fPath))
            {
                return;
            }
            foreach (string f in Directory.GetFiles(fPath))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(f);
                XmlNode root = xmldoc.SelectSingleNode("Profile");
                XmlNodeList nodes = root.SelectNodes("*");
                // One ProfileIcon per file; fields absent from the file keep their default values.
                ProfilesForm.ProfileIcon temp = new ProfilesForm.ProfileIcon();

                foreach (XmlElement xe in nodes)
                {

                    string content = xe.LocalName;
                    if (content == "Main")
                    {
                        XmlNodeList subnodes = xe.SelectNodes("*");
                        foreach (XmlNode subnode in subnodes)
                        {
                            XmlElement item = (XmlElement)subnode;
                            string itemname = item.LocalName;
                            // ID, GroupID and Enabled are converted only when non-empty, so an
                            // empty element leaves the default, while text that does not parse
                            // throws.
                            if (itemname == "ID" && !string.IsNullOrEmpty(item.InnerText))
                                temp.Id = Convert.ToInt32(item.InnerText);
                            if (itemname == "Name")
                                temp.Name = item.InnerText;
                            if (itemname == "DisplayName")
                                temp.DisplayName = item.InnerText;
                            if (itemname == "Desc")
                                temp.Description = item.InnerText;
                            if (itemname == "GroupID" && !string.IsNullOrEmpty(item.InnerText))
                                temp.GroupID = Convert.ToInt32(item.InnerText);
                            if (itemname == "IconName")
                            {
                                temp.Icon = item.InnerText;
                                Rectangle irect = new Rectangle();
                                // The rectangle and cropped image are set only for a known icon
                                // name; the same test below decides whether the profile is kept at
                                // all.
                                if (ProfileIconsList.ContainsKey(temp.Icon))
                                {
                                    irect = ProfileIconsList[temp.Icon];
                                    temp.ItemRect = irect;
                                    temp.Image = Profile.ImageHelper.getImageFromImageFile(ProfileIconsImage, irect.X, irect.Y, irect.Width, irect.Height);
                                }
                            }
                            if (itemname == "Format")
                                temp.Format = item.InnerText;
                            if (itemname == "ExtName")
                                temp.ExtName = item.InnerText;
                            if (itemname == "Enabled" && !string.IsNullOrEmpty(item.InnerText))
                                temp.Enabled = Convert.ToBoolean(item.InnerText);
                            if (itemname == "Type")
                                temp.Type = item.InnerText;
                            if (itemname == "Device")
                                temp.Device = item.InnerText;
                        }
                    }
                    if (content == "Config")
                    {
                        // A second Config element replaces the list built from the first.
                        temp.CusConfigList = new List<ProfilesForm.TagConfigItem>();
                        XmlNodeList subnodes = xe.SelectNodes("*");
                        GetConfig(temp.CusConfigList, subnodes);
                    }
                }
                // Profiles without a known icon are dropped, so each kept profile has had its icon
                // image cut from the sheet.
                if (ProfileIconsList.ContainsKey(temp.Icon))
                    PorFileSubRList.Add(temp);
            }
        }

        /// <summary>
        /// Turns each child element into a TagConfigItem with its list choices; readyOnly must
        /// parse as an integer, and a missing attribute yields an empty string that Convert.ToInt32
        /// rejects.
        /// </summary>
        private void GetConfig(List<ProfilesForm.TagConfigItem> Configlist, XmlNodeList xmlNodeList)
        {
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                XmlElement xmlelement = (XmlElement)xmlNode;
                ProfilesForm.TagConfigItem item = new ProfilesForm.TagConfigItem();
                item.name = xmlelement.GetAttribute("name");
                item.group = xmlelement.GetAttribute("group");
                item.readyOnly = System.Convert.ToInt32(xmlelement.GetAttribute("readyOnly"));
                item.displayType = xmlelement.GetAttribute("displayType");
                item.valueType = xmlelement.GetAttribute("valueType");

                XmlNodeList subList = xmlelement.SelectNodes("*");
                string valuelist = string.Empty;
                string itemlist = string.Empty;

                foreach (XmlNode xxmlNode in subList)
                {
                    XmlElement xxmlelement = (XmlElement)xxmlNode;
                    // Only en_us labels and descriptions are taken; when an element repeats, the
                    // last match wins.
                    if (xxmlelement.LocalName == "Label" && xxmlelement.GetAttribute("lang") == "en_us")
                        item.labels = xxmlelement.InnerText;
                    if (xxmlelement.LocalName == "Description" && xxmlelement.GetAttribute("lang") == "en_us")
                        item.desc = xxmlelement.InnerText;
                    if (xxmlelement.LocalName == "DefaultValue")
                        item.defaultValue = xxmlelement.InnerText;
                    // Any ListItem element is taken whatever its lang, the last one winning;
                    // ListItem holds comma-separated names and ListValue the matching values.
                    if (xxmlelement.LocalName == "ListItem" || (xxmlelement.LocalName == "ListItem" && xxmlelement.GetAttribute("lang") == "en_us"))
                        itemlist = xxmlelement.InnerText;
                    if (xxmlelement.LocalName == "ListValue")
                        valuelist = xxmlelement.InnerText;

                }
                item.ListItems = new List<ProfilesForm.TListItem>();
                GetItemListValue(item.ListItems, itemlist, valuelist);
                Configlist.Add(item);
            }
        }
        /// <summary>
        /// Pairs names and values by position: "Low,High" with "0, 1" gives Low=0 and High=1,
        /// values trimmed and names kept as written. Extra values are ignored, and fewer values
        /// than names makes lis2[i] throw IndexOutOfRangeException. With neither element present,
        /// Split still returns one element for each empty string, so one entry with empty name and
        /// value is added.
        /// </summary>
        private void GetItemListValue(List<ProfilesForm.TListItem> list, string listitem, string itemvalue)
        {
            if (list == null)
                list = new List<ProfilesForm.TListItem>();
            string[] lis = listitem.Split(new char[] { ',' });
            string[] lis2 = itemvalue.Split(new char[] { ',' });
            for (int i = 0; i < lis.Length; i++)
            {
                ProfilesForm.TListItem temp = new ProfilesForm.TListItem();
                temp.m_strName = lis[i];
                temp.m_strValue = lis2[i].Trim();
                list.Add(temp);
            }
        }
        #endregion
        #region 添加主菜单和子菜单
        /// <summary>
        /// Adds one menu item per displayed group, cropping its icon from the sheet on every call.
        /// </summary>
        public void AddProMain()
        {
            Rectangle irect;
            Bitmap img;
            foreach (PorFileMenu PorFileTemp in TempPorFileMenuRList)
            {
                irect = MenuIconsList[PorFileTemp.icon];
                img = Profile.ImageHelper.getImageFromImageFile(MenuIconsImage, irect.X, irect.Y, irect.Width, irect.Height);
                Profilesform.ItemMenuAdd(img, PorFileTemp.title, PorFileTemp.Class, PorFileTemp.id);
            }
        }
        /// <summary>
        /// Adds each displayed profile to the form in list order.
        /// </summary>
        public void AddSub()
        {
            foreach (ProfilesForm.ProfileIcon PorFileTemp in TempPorFileSubRList)
            {
                Profilesform.SubIcon(PorFileTemp, 1);
            }
        }
        #endregion
        #region 类化
        /// <summary>
        /// Lazily yields loaded profiles whose GroupID equals gid, drawn from the full list rather
        /// than the displayed one; for gid 3 it returns every profile with GroupID 3, in load
        /// order.
        /// </summary>
        public IEnumerable<ProfilesForm.ProfileIcon> FileSubRList( int gid)
        {
            foreach (ProfilesForm.ProfileIcon PorFileTemp in this.PorFileSubRList)
            {
                if (PorFileTemp.GroupID == gid) 
                    yield return PorFileTemp;
            }
        }
        /// <summary>
        /// Appends to the Temp lists without clearing them; the parameters shadow the fields of the
        /// same names, and IniPro passes those fields.
        /// </summary>
        private void CopyList(List<PorFileMenu> PorFileMenuRList, List<ProfilesForm.ProfileIcon> PorFileSubRList)
        {
            foreach (PorFileMenu PorFileMenu in PorFileMenuRList)
            {
                TempPorFileMenuRList.Add(PorFileMenu);
            }
            foreach (ProfilesForm.ProfileIcon ProfileIcon in PorFileSubRList)
            {
                TempPorFileSubRList.Add(ProfileIcon);
            }
        }
        #endregion
        #region 定制
        /// <summary>
        /// Closes the drop-down, then fills the Customize dialog's tree with every loaded group and
        /// its profiles, drawn from the full lists so hidden entries can be switched back on.
        /// OldSubTag, set by ShowE, is handed to the dialog.
        /// </summary>
        private void CustBtn_Click(object sender, EventArgs e)
        {
            this.Close();
            Profile.Customize ct = new Profile.Customize(Profilesform.OldSubTag);
            ct.treeView1.Nodes.Clear();
            ct.imageList1.Images.Clear();
            foreach (PorFileMenu PorFileTemp in PorFileMenuRList)
            {
                Rectangle irect = MenuIconsList[PorFileTemp.icon];
                Bitmap img = Profile.ImageHelper.getImageFromImageFile(MenuIconsImage, irect.X, irect.Y, irect.Width, irect.Height);
                // The group id string is both the image key and the node key, tying each group
                // node to its own icon.
                ct.imageList1.Images.Add(PorFileTemp.id.ToString(), img);
                // The node takes the image added under its group id.
                TreeNode tn = ct.treeView1.Nodes.Add(PorFileTemp.id.ToString(), PorFileTemp.title, PorFileTemp.id.ToString());
                tn.Tag = PorFileTemp;
                tn.SelectedImageKey = PorFileTemp.id.ToString();
                tn.StateImageIndex = 0;
                foreach (ProfilesForm.ProfileIcon PorFileSubTemp in this.FileSubRList(PorFileTemp.id))
                {
                    TreeNode tnsub = tn.Nodes.Add("", PorFileSubTemp.Name, -2);
                    tnsub.Tag = PorFileSubTemp;
                    tnsub.ImageKey = "无";
                    tnsub.SelectedImageKey = "无";
                    tnsub.StateImageIndex = 0;
                    // The next test repeats this condition, so a profile ends checked exactly when
                    // it is displayed or its Id equals ct.SubTag; CheckNodes runs after every
                    // change.
                    if (PorFileSubTemp.Id == ct.SubTag)
                    {
                        tnsub.Checked = true;
                        tnsub.StateImageIndex = 1;
                        tn.StateImageIndex = 1;
                        ct.CheckNodes(tnsub);
                    }
                    if (TempPorFileSubRList.Contains(PorFileSubTemp) || PorFileSubTemp.Id == ct.SubTag)
                    {
                        tnsub.Checked = true;
                        tnsub.StateImageIndex = 1;
                        tn.StateImageIndex = 1;
                        ct.CheckNodes(tnsub);
                    }
                    else
                    {
                        tnsub.Checked = false;
                        tnsub.StateImageIndex = 0;
                        tn.StateImageIndex = 0;
                        ct.CheckNodes(tnsub);
                    }
                }
            }
            ct.ShowDialog();
            if (ct.DialogResult == DialogResult.OK)
            {
                // On OK both displayed lists are rebuilt from the tree: a group is kept when
                // checked or its state image index is 2, a profile when checked or matching
                // SubTag, and the SubTag profile's group is added even when unchecked.
                TempPorFileMenuRList.Clear();
                TempPorFileSubRList.Clear();
                foreach (TreeNode tn in ct.treeView1.Nodes)
                {
                    if (tn.Checked || tn.StateImageIndex == 2)
                        TempPorFileMenuRList.Add((PorFileMenu)tn.Tag);
                    foreach (TreeNode tnsub in tn.Nodes)
                    {
                        ProfilesForm.ProfileIcon ptemp = (ProfilesForm.ProfileIcon)tnsub.Tag;
                        if (tnsub.Checked || ptemp.Id == ct.SubTag)
                        {
                            TempPorFileSubRList.Add(ptemp);
                            if (ptemp.Id == ct.SubTag && !TempPorFileMenuRList.Contains((PorFileMenu)tn.Tag))
                                TempPorFileMenuRList.Add((PorFileMenu)tn.Tag);
                        }
                    }
                }
                // The form is cleared before AddProMain and AddSub refill it, since both only add
                // items.
                Profilesform.ItesClear();
                AddProMain();
                AddSub();
            }
            // The dialog is disposed whether or not it returned OK.
            ct.Dispose();
        }
        #endregion

        /// <summary>
        /// Depends on ShowE having set _control; before the first ShowE it is null and this throws.
        /// The chosen profile reaches the caller only through that control's Tag.
        /// </summary>
        public virtual void Profilesform_SubClick(ProfilesForm.ProfileIcon e)
        {
            _control.Tag = e.Id;
        }

        /// <summary>
        /// Records the anchor control for the click handler and passes SubTag to the form, where
        /// the customize handler later reads it; -1 is used when none is given. The host is resized
        /// on every call so it matches the form's current size, and focus moves to the form after
        /// showing.
        /// </summary>
        public void ShowE(Control control, Point position,  int SubTag = -1)
        {
            _control = control; 
            _ProfilesForm.OldSubTag = SubTag;
            _controlHost.Size = _ProfilesForm.Size;
            Show(control, position);
            _ProfilesForm.Focus();
        }

    }
}
