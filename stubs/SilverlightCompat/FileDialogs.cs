// Stand-in for Silverlight's System.Windows.Controls.SaveFileDialog and OpenFileDialog (the shape
// the module uses: ShowDialog, OpenFile for the chosen save file, File for the chosen open file),
// over WPF's Microsoft.Win32 dialogs.
using System.IO;

namespace System.Windows.Controls
{
    public sealed class SaveFileDialog
    {
        private readonly Microsoft.Win32.SaveFileDialog _dialog = new Microsoft.Win32.SaveFileDialog();

        public string DefaultExt
        {
            get { return _dialog.DefaultExt; }
            set { _dialog.DefaultExt = value; }
        }

        public string Filter
        {
            get { return _dialog.Filter; }
            set { _dialog.Filter = value; }
        }

        public int FilterIndex
        {
            get { return _dialog.FilterIndex; }
            set { _dialog.FilterIndex = value; }
        }

        public bool? ShowDialog()
        {
            return _dialog.ShowDialog();
        }

        public Stream OpenFile()
        {
            return _dialog.OpenFile();
        }
    }

    public sealed class OpenFileDialog
    {
        private readonly Microsoft.Win32.OpenFileDialog _dialog = new Microsoft.Win32.OpenFileDialog();

        public bool? ShowDialog()
        {
            return _dialog.ShowDialog();
        }

        public FileInfo File
        {
            get { return string.IsNullOrEmpty(_dialog.FileName) ? null : new FileInfo(_dialog.FileName); }
        }
    }
}
