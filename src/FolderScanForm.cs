public sealed partial class FolderScanForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button scanButton;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Label progressLabel;
    private System.Windows.Forms.Label fileLabel;

    public FolderScanForm()
    {
        this.InitializeComponent();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Asks for a folder, gathers the files that match a pattern across all subfolders, and reads
    /// them one at a time on worker threads. It counts successes and failures, updates the progress
    /// controls after each file, and ends with a summary message.
    /// </summary>
    private async void ScanFolder()
    {
        using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
        {
            dialog.Description = ResourceLookup.GetString(-1977113554);
            dialog.ShowNewFolderButton = false;
            // A cancelled dialog or a blank path ends the scan with nothing changed.
            if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK || string.IsNullOrWhiteSpace(dialog.SelectedPath))
            {
                return;
            }
            string[] files;
            try
            {
                // The search pattern comes from ResourceLookup. If listing fails, for example on a
                // folder that cannot be read, the error message is shown and the scan stops.
                files = System.IO.Directory.GetFiles(dialog.SelectedPath, ResourceLookup.GetString(-1977112640), System.IO.SearchOption.AllDirectories);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ResourceLookup.GetString(-1977112588) + ex.Message, ResourceLookup.GetString(-1977112682), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // With no matching files, an information message is shown and the progress controls
            // are left untouched.
            if (files.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, ResourceLookup.GetString(-1977112694), ResourceLookup.GetString(-1977112744), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // The button stays disabled for the whole run and is enabled again only after the last
            // file.
            scanButton.Enabled = false;
            progressBar.Minimum = 0;
            progressBar.Maximum = files.Length;
            progressBar.Value = 0;
            progressLabel.Text = ResourceLookup.GetString(-1977112763) + files.Length;
            int succeeded = 0;
            int failed = 0;
            foreach (string filePath in files)
            {
                // Each file is awaited before the next one starts, and execution resumes on the UI
                // thread, so the counts and controls below are updated there.
                if (await System.Threading.Tasks.Task.Run(() => ProcessFile(filePath)))
                {
                    succeeded++;
                }
                else
                {
                    failed++;
                }
                // Math.Min keeps Value from going above Maximum.
                progressBar.Value = System.Math.Min(progressBar.Maximum, progressBar.Value + 1);
                progressLabel.Text = progressBar.Value + ResourceLookup.GetString(-1977112706) + files.Length;
                fileLabel.Text = System.IO.Path.GetFileName(filePath);
                System.Windows.Forms.Application.DoEvents();
            }
            scanButton.Enabled = true;
            System.Windows.Forms.MessageBox.Show(this, ResourceLookup.GetString(-1977112720) + succeeded + ResourceLookup.GetString(-1977112802) + failed, ResourceLookup.GetString(-1977112744), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
    }
    /// <summary>
    /// True when the file reads as a profile with at least one point.
    /// </summary>
    private static bool ProcessFile(string path)
    {
        try
        {
            // A file counts as a success only if it reads without throwing and yields at least one
            // point; any exception counts as a failure.
            return Globals.ReadProfile(path).Count > 0;
        }
        catch (System.Exception)
        {
            return false;
        }
    }
}
