/*
 * Main window: a checkbox tree with a documents branch, an options branch holding the pagination
 * and bookmark switches, and an output branch holding the destination node. Toolbar buttons add
 * documents and build the target through JoinDocuments, in the tree's order. Both option states
 * and the destination path are read from the current user's registry key in the constructor and
 * written back when the form closes, so they carry over to the next run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PdfFactory
{
    public class MainForm : Form
    {
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER that the constructor and OnFormClosed both use.
        /// </summary>
        private const string KeyName = @"Software\PdfFactory";

        private TreeView tree = new TreeView();
        /// <summary>
        /// Internal so that tests can drive the form without going through the UI.
        /// </summary>
        internal ProjectTreeNode documents = new ProjectTreeNode(ProjectTreeNode.Type.DocumentsNode);
        internal ProjectTreeNode pagination = new ProjectTreeNode(ProjectTreeNode.Type.Pagination);
        internal ProjectTreeNode bookmarks = new ProjectTreeNode(ProjectTreeNode.Type.Bookmarks);
        internal ProjectTreeNode destFile = new ProjectTreeNode(ProjectTreeNode.Type.DestFile);
        /// <summary>
        /// The destination path itself; the node only shows it as a tooltip. An empty string means
        /// none has been chosen.
        /// </summary>
        internal string destFileName;

        public MainForm()
        {
            Text = "PdfFactory";

            ProjectTreeNode options = new ProjectTreeNode(ProjectTreeNode.Type.OptionsNode);
            options.Nodes.AddRange(new TreeNode[] { pagination, bookmarks });
            ProjectTreeNode output = new ProjectTreeNode(ProjectTreeNode.Type.OutputNode);
            output.Nodes.Add(destFile);
            tree.Nodes.AddRange(new TreeNode[] { documents, options, output });
            tree.Dock = DockStyle.Fill;
            tree.ShowNodeToolTips = true;
            // Every node gets a check box, but only the pagination and bookmark states are read.
            tree.CheckBoxes = true;
            tree.ExpandAll();
            tree.NodeMouseDoubleClick += OnNodeMouseDoubleClick;
            tree.KeyDown += OnTreeKeyDown;

            ToolStrip toolStrip = new ToolStrip();
            toolStrip.Items.Add("Hinzufügen", null, OnAddClick);
            toolStrip.Items.Add("Erstellen", null, OnCreateClick);
            Controls.Add(tree);
            Controls.Add(toolStrip);

            // CreateSubKey opens the key or creates it, so on a first run the reads fall back to
            // their defaults: false, false and "".
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyName))
            {
                pagination.Checked = Registry.ReadBoolFromRegistry(key, "Pagination", false);
                bookmarks.Checked = Registry.ReadBoolFromRegistry(key, "Bookmarks", false);
                // Routed through SetDestFile so that the tooltip is set as well.
                SetDestFile(Registry.ReadStringFromRegistry(key, "DestFile", ""));
            }
        }

        internal void AddDocuments(string[] fileNames)
        {
            foreach (string fileName in fileNames)
                documents.Nodes.Add(new ProjectTreeNode(new Document(fileName)));
            documents.Expand();
        }

        internal void SetDestFile(string fileName)
        {
            destFileName = fileName;
            // An empty name leaves the tooltip as it was, e.g. on a first run with no stored path.
            if (fileName != "")
                destFile.ToolTipText = fileName;
        }

        internal void CreateDestFile()
        {
            // Nodes go to Join in tree order, and that order sets the page order. Exceptions reach
            // the caller.
            JoinDocuments.Join(documents.Nodes.Cast<ProjectTreeNode>(), destFileName, pagination.Checked, bookmarks.Checked);
        }

        private void OnAddClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Filter = "PDF-Dateien (*.pdf)|*.pdf|Word-Dokumente (*.doc;*.docx)|*.doc;*.docx|"
                    + "Excel-Arbeitsmappen (*.xls;*.xlsx)|*.xls;*.xlsx|Alle Dateien (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    AddDocuments(dialog.FileNames);
            }
        }

        private void OnCreateClick(object sender, EventArgs e)
        {
            // A failure in conversion, reading or saving is shown as an error box, and the window
            // stays open.
            try
            {
                CreateDestFile();
                MessageBox.Show(this, "Die Zieldatei wurde erstellt.", Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only the destination node opens the save dialog; double-clicks on other nodes are
            // ignored.
            if (e.Node != destFile)
                return;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PDF-Dateien (*.pdf)|*.pdf";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SetDestFile(dialog.FileName);
            }
        }

        private void OnTreeKeyDown(object sender, KeyEventArgs e)
        {
            ProjectTreeNode node = tree.SelectedNode as ProjectTreeNode;
            // IsDocument keeps the branch and option nodes from being removed.
            if (e.KeyCode == Keys.Delete && node != null && node.IsDocument())
                node.Remove();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KeyName))
            {
                Registry.WriteBoolToRegistry(key, "Pagination", pagination.Checked);
                Registry.WriteBoolToRegistry(key, "Bookmarks", bookmarks.Checked);
                // The current path is stored even when it is empty, so the next start restores
                // exactly this state.
                Registry.WriteStringToRegistry(key, "DestFile", destFileName);
            }
            base.OnFormClosed(e);
        }
    }
}
