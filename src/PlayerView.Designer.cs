namespace Student
{
    partial class PlayerView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                pen.Dispose();
                br.Dispose();
                gr.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayerView));
            this.lblName = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.lblDuration = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.lblFullscreen = new System.Windows.Forms.Label();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.newButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.playbutton = new System.Windows.Forms.Button();
            this.betterButton5 = new BetterButton();
            this.betterButton4 = new BetterButton();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(51, 413);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 19);
            this.lblName.TabIndex = 5;
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.trackBar1.Location = new System.Drawing.Point(25, 282);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.trackBar1.Size = new System.Drawing.Size(667, 45);
            this.trackBar1.TabIndex = 6;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Visible = false;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            this.trackBar1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackBar1_MouseMove);
            // 
            // lblDuration
            // 
            this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDuration.Location = new System.Drawing.Point(514, 296);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDuration.Size = new System.Drawing.Size(100, 13);
            this.lblDuration.TabIndex = 7;
            this.lblDuration.Text = "00:00:00";
            this.lblDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblDuration.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // lblFullscreen
            // 
            this.lblFullscreen.Font = new System.Drawing.Font("Webdings", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblFullscreen.Location = new System.Drawing.Point(686, 282);
            this.lblFullscreen.Name = "lblFullscreen";
            this.lblFullscreen.Size = new System.Drawing.Size(31, 45);
            this.lblFullscreen.TabIndex = 8;
            this.lblFullscreen.Text = "2";
            this.lblFullscreen.Visible = false;
            this.lblFullscreen.Click += new System.EventHandler(this.lblFullscreen_Click);
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(25, 27);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(692, 300);
            this.axWindowsMediaPlayer1.TabIndex = 0;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
            this.axWindowsMediaPlayer1.MouseMoveEvent += new AxWMPLib._WMPOCXEvents_MouseMoveEventHandler(this.axWindowsMediaPlayer1_MouseMoveEvent);
            // 
            // newButton
            // 
            this.newButton.Image = global::Student.Properties.Resources.empty_icon;
            this.newButton.Location = new System.Drawing.Point(25, 333);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(75, 37);
            this.newButton.TabIndex = 20;
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Image = global::Student.Properties.Resources.stop_icon;
            this.stopButton.Location = new System.Drawing.Point(642, 330);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 37);
            this.stopButton.TabIndex = 19;
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // playbutton
            // 
            this.playbutton.Image = global::Student.Properties.Resources.play_icon;
            this.playbutton.Location = new System.Drawing.Point(561, 330);
            this.playbutton.Name = "playbutton";
            this.playbutton.Size = new System.Drawing.Size(75, 37);
            this.playbutton.TabIndex = 18;
            this.playbutton.UseVisualStyleBackColor = true;
            this.playbutton.Click += new System.EventHandler(this.playbutton_Click_1);
            // 
            // betterButton5
            // 
            this.betterButton5.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(42)))), ((int)(((byte)(30)))));
            this.betterButton5.ButtonColor = System.Drawing.Color.White;
            this.betterButton5.ButtonFont = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.betterButton5.ButtonText = "◄◄";
            this.betterButton5.EdgeColor = System.Drawing.Color.Black;
            this.betterButton5.Location = new System.Drawing.Point(473, 442);
            this.betterButton5.Margin = new System.Windows.Forms.Padding(0);
            this.betterButton5.Name = "betterButton5";
            this.betterButton5.Size = new System.Drawing.Size(78, 43);
            this.betterButton5.State = BetterButton.BetterButtonState.None;
            this.betterButton5.TabIndex = 2;
            this.betterButton5.TextColor = System.Drawing.Color.Black;
            this.betterButton5.Visible = false;
            // 
            // betterButton4
            // 
            this.betterButton4.ButtonBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(42)))), ((int)(((byte)(30)))));
            this.betterButton4.ButtonColor = System.Drawing.Color.White;
            this.betterButton4.ButtonFont = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.betterButton4.ButtonText = "►►";
            this.betterButton4.EdgeColor = System.Drawing.Color.Black;
            this.betterButton4.Location = new System.Drawing.Point(417, 380);
            this.betterButton4.Margin = new System.Windows.Forms.Padding(0);
            this.betterButton4.Name = "betterButton4";
            this.betterButton4.Size = new System.Drawing.Size(78, 43);
            this.betterButton4.State = BetterButton.BetterButtonState.None;
            this.betterButton4.TabIndex = 2;
            this.betterButton4.TextColor = System.Drawing.Color.Black;
            this.betterButton4.Visible = false;
            // 
            // PlayerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.playbutton);
            this.Controls.Add(this.lblFullscreen);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.betterButton5);
            this.Controls.Add(this.betterButton4);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.Name = "PlayerView";
            this.Size = new System.Drawing.Size(720, 544);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlayerView_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lblFullscreen;
        private BetterButton betterButton4;
        private BetterButton betterButton5;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Button playbutton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Button newButton;
    }
}
