partial class TextInputForm
{
    private void InitializeComponent()
    {
        this.textBox = new System.Windows.Forms.TextBox();
        this.okButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // textBox
        this.textBox.Location = new System.Drawing.Point(12, 12);
        this.textBox.Name = "textBox";
        this.textBox.Size = new System.Drawing.Size(260, 22);
        // okButton
        this.okButton.Location = new System.Drawing.Point(196, 44);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(76, 28);
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // TextInputForm
        this.AcceptButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(284, 84);
        this.Controls.Add(this.textBox);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "TextInputForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        base.Text = "Name";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
