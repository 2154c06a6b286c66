/*
 * A message window on LMessageAndShowOptionDlg whose control places, visibility, message text and
 * window settings all come from this type's embedded resources.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Calbelia.Pen.Utils;

namespace Calbelia.Pen.SynchronizationUI{
	/// <summary>
	/// Summary description for LLimitedFeaturesDlg.
	/// </summary>
	public class LLimitedFeaturesDlg:LMessageAndShowOptionDlg{
		private Container components = null;

		public LLimitedFeaturesDlg(){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates no controls: it only sets properties on those the base constructor already made.
		/// </summary>
		private void InitializeComponent(){
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LLimitedFeaturesDlg));
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = ((System.Drawing.Point)(resources.GetObject("buttonOK.Location")));
			this.buttonOK.Visible = ((bool)(resources.GetObject("buttonOK.Visible")));
			// 
			// checkNoShowAnymore
			// 
			this.checkNoShowAnymore.Location = ((System.Drawing.Point)(resources.GetObject("checkNoShowAnymore.Location")));
			this.checkNoShowAnymore.Visible = ((bool)(resources.GetObject("checkNoShowAnymore.Visible")));
			// 
			// Message
			// 
			this.Message.Location = ((System.Drawing.Point)(resources.GetObject("Message.Location")));
			this.Message.Size = ((System.Drawing.Size)(resources.GetObject("Message.Size")));
			this.Message.Text = resources.GetString("Message.Text");
			this.Message.Visible = ((bool)(resources.GetObject("Message.Visible")));
			// 
			// LLimitedFeaturesDlg
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Message,
																		  this.buttonOK,
																		  this.checkNoShowAnymore});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "LLimitedFeaturesDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.ResumeLayout(false);
		}
	}
}
