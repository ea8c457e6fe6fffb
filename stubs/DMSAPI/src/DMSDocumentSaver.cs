// Stand-in for the DMS COM server's document saver (IDMSDocumentSaver, IDMSDocumentInfo,
// LSCDocumentInfoType): a plain dialog listing the stand-in database's folders.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DMSAPI
{
    public enum LSCDocumentInfoType
    {
        LSC_FOLDER
    }

    public interface IDMSDocumentInfo
    {
        string Path { get; }
    }

    public interface IDMSDocumentSaver
    {
        bool ShowFilename { get; set; }
        IDMSDocumentInfo GetDocumentInfo(LSCDocumentInfoType infoType, object document);
    }

    internal sealed class DMSDocumentInfoClass : IDMSDocumentInfo
    {
        public DMSDocumentInfoClass(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    internal sealed class DMSDocumentSaverClass : IDMSDocumentSaver
    {
        /// <summary>
        /// Stands for every client's root folder in the folder paths this saver reports.
        /// </summary>
        private const string cClientNameFolder = "Client Name";

        private readonly DMSApplicationClass _Application;

        public DMSDocumentSaverClass(DMSApplicationClass application)
        {
            _Application = application;
        }

        public bool ShowFilename { get; set; }

        /// <summary>
        /// Lets the user pick one of the database's folders, the same for every client
        /// ("Client Name|Tax|2009"); null when the dialog is cancelled.
        /// </summary>
        public IDMSDocumentInfo GetDocumentInfo(LSCDocumentInfoType infoType, object document)
        {
            SortedSet<string> folders = new SortedSet<string>(System.StringComparer.Ordinal) { cClientNameFolder };
            foreach (string root in _Application.Database.RootFolders())
            {
                AddFolders(root, root.Length, folders);
            }

            using (Form form = new Form())
            using (ListBox list = new ListBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = "Select a DMS folder";
                form.ClientSize = new System.Drawing.Size(360, 300);
                form.StartPosition = FormStartPosition.CenterScreen;
                list.SetBounds(10, 10, 340, 245);
                list.Items.AddRange(new List<string>(folders).ToArray());
                list.SelectedIndex = 0;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(194, 265, 75, 25);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(275, 265, 75, 25);
                form.Controls.AddRange(new Control[] { list, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                return new DMSDocumentInfoClass((string)list.SelectedItem);
            }
        }

        private void AddFolders(string path, int rootLength, SortedSet<string> folders)
        {
            foreach (string folder in _Application.Database.Folders(path))
            {
                folders.Add(cClientNameFolder + folder.Substring(rootLength).Replace('/', '|'));
                AddFolders(folder, rootLength, folders);
            }
        }
    }
}
