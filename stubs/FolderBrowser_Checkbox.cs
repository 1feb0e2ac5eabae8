// Stand-in for the FolderBrowser_CheckBox control library (not served by any registry): a folder tree
// with check boxes. shellControlConnector1.SelectionList holds the checked folders, and its
// GetFileEnumerator gives the files directly inside them.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace FolderBrowser_CheckBox
{
    public class UserControl_FolderBrowser_Checkbox : UserControl
    {
        public ShellControlConnector shellControlConnector1 = new ShellControlConnector();

        readonly TreeView _Tree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true };

        public UserControl_FolderBrowser_Checkbox()
        {
            foreach (string drive in Directory.GetLogicalDrives())
                _Tree.Nodes.Add(New_Node(drive));

            _Tree.BeforeExpand += (s, e) => Load_SubFolders(e.Node);
            _Tree.AfterCheck += (s, e) =>
            {
                string path = (string)e.Node.Tag;
                shellControlConnector1.SelectionList.Remove(path);
                if (e.Node.Checked)
                    shellControlConnector1.SelectionList.Add(path);
            };
            Controls.Add(_Tree);
        }

        static TreeNode New_Node(string path)
        {
            string name = Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar));
            TreeNode node = new TreeNode(name.Length > 0 ? name : path) { Tag = path };
            node.Nodes.Add(new TreeNode());   // placeholder, so the node can be expanded
            return node;
        }

        /// <summary>Sub-folders are read when a node is first expanded.</summary>
        static void Load_SubFolders(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
                return;
            node.Nodes.Clear();
            try
            {
                foreach (string dir in Directory.GetDirectories((string)node.Tag))
                    node.Nodes.Add(New_Node(dir));
            }
            catch (IOException) { }
            catch (System.UnauthorizedAccessException) { }
        }
    }

    public class ShellControlConnector
    {
        public SelectionList SelectionList { get; } = new SelectionList();
    }

    /// <summary>The checked folders, full paths.</summary>
    public class SelectionList : List<string>
    {
        /// <summary>The files directly inside each checked folder, full paths.</summary>
        public IEnumerable<string> GetFileEnumerator()
        {
            return this.SelectMany(folder => Directory.EnumerateFiles(folder));
        }
    }
}
