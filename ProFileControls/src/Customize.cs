using System.Drawing;
using System.Windows.Forms;

namespace Profile
{
    /// <summary>
    /// 定制预置菜单：树中每组一个节点，其下为各预置。状态图 0 未选、1 全选、2 部分选中；
    /// 单击预置切换它，单击组选中或清除组内全部预置。SubTag 为当前预置的 Id。
    /// </summary>
    public class Customize : Form
    {
        public TreeView treeView1;
        public ImageList imageList1;
        private ImageList stateImages;
        private Button OK_Btn;
        private Button Cancel_Btn;

        public Customize(int subTag)
        {
            SubTag = subTag;
            Text = "Customize";
            ClientSize = new Size(300, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            imageList1 = new ImageList();
            stateImages = new ImageList();
            for (int i = 0; i < 3; i++)
            {
                Bitmap box = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(box))
                {
                    Rectangle r = new Rectangle(1, 1, 14, 14);
                    if (i == 2)
                    {
                        ControlPaint.DrawMixedCheckBox(g, r, ButtonState.Checked | ButtonState.Flat);
                    }
                    else
                    {
                        ControlPaint.DrawCheckBox(g, r, (i == 1 ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                    }
                }
                stateImages.Images.Add(box);
            }
            treeView1 = new TreeView();
            treeView1.Bounds = new Rectangle(8, 8, 284, 346);
            treeView1.ImageList = imageList1;
            treeView1.StateImageList = stateImages;
            treeView1.NodeMouseClick += treeView1_NodeMouseClick;
            OK_Btn = new Button();
            OK_Btn.Text = "OK";
            OK_Btn.Bounds = new Rectangle(136, 364, 75, 26);
            OK_Btn.DialogResult = DialogResult.OK;
            Cancel_Btn = new Button();
            Cancel_Btn.Text = "Cancel";
            Cancel_Btn.Bounds = new Rectangle(217, 364, 75, 26);
            Cancel_Btn.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { treeView1, OK_Btn, Cancel_Btn });
            AcceptButton = OK_Btn;
            CancelButton = Cancel_Btn;
        }

        public int SubTag { get; set; }

        /// <summary>
        /// 预置节点：状态图跟随 Checked，再按组内选中数更新组节点（0 无、1 全部、2 部分）。
        /// 组节点：按组内预置更新自己。
        /// </summary>
        public void CheckNodes(TreeNode node)
        {
            TreeNode group = node.Parent ?? node;
            if (node.Parent != null)
            {
                node.StateImageIndex = node.Checked ? 1 : 0;
            }
            int on = 0;
            foreach (TreeNode sub in group.Nodes)
            {
                if (sub.Checked)
                {
                    on++;
                }
            }
            group.StateImageIndex = on == 0 ? 0 : (on == group.Nodes.Count ? 1 : 2);
            group.Checked = group.StateImageIndex == 1;
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (treeView1.HitTest(e.Location).Location == TreeViewHitTestLocations.PlusMinus)
            {
                return;
            }
            if (e.Node.Parent != null)
            {
                e.Node.Checked = !e.Node.Checked;
                CheckNodes(e.Node);
                return;
            }
            bool check = e.Node.StateImageIndex != 1;
            foreach (TreeNode sub in e.Node.Nodes)
            {
                sub.Checked = check;
                sub.StateImageIndex = check ? 1 : 0;
            }
            CheckNodes(e.Node);
        }
    }
}
