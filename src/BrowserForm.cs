/*
 * A small, centred info window whose one label fills its client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ecraninternet
{
    public class BrowserForm : Form
    {
        private Label nameLabel;

        public BrowserForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Dock = DockStyle.Fill;
            this.nameLabel.Font = new Font("Calibri", 12F);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "ecran picture";
            this.nameLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BrowserForm
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(284, 111);
            this.Controls.Add(this.nameLabel);
            this.Name = "BrowserForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Info";
            this.ResumeLayout(false);
        }
    }
}
