namespace Student
{
    partial class MessageView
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
            this.textBox1 = new System.Windows.Forms.RichTextBox();
            this.textBox2 = new System.Windows.Forms.RichTextBox();
            this.betterButton1 = new BetterButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.betterCombo1 = new BetterCombo();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(23, 26);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(694, 300);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox2.Location = new System.Drawing.Point(23, 406);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(542, 77);
            this.textBox2.TabIndex = 1;
            this.textBox2.Text = "";
            this.textBox2.Click += new System.EventHandler(this.textBox2_Click);
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            this.textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // betterButton1
            // 
            this.betterButton1.ButtonBackColor = System.Drawing.Color.Gray;
            this.betterButton1.ButtonColor = System.Drawing.Color.Gray;
            this.betterButton1.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.betterButton1.ButtonText = "";
            this.betterButton1.EdgeColor = System.Drawing.Color.Black;
            this.betterButton1.Location = new System.Drawing.Point(590, 447);
            this.betterButton1.Margin = new System.Windows.Forms.Padding(0);
            this.betterButton1.Name = "betterButton1";
            this.betterButton1.Size = new System.Drawing.Size(127, 36);
            this.betterButton1.State = BetterButton.BetterButtonState.None;
            this.betterButton1.TabIndex = 2;
            this.betterButton1.TextColor = System.Drawing.Color.Black;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // betterCombo1
            // 
            this.betterCombo1.ButtonBackColor = System.Drawing.Color.Gray;
            this.betterCombo1.ButtonColor = System.Drawing.Color.Gray;
            this.betterCombo1.ButtonFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.betterCombo1.ButtonText = "Better Combo";
            this.betterCombo1.EdgeColor = System.Drawing.Color.Black;
            this.betterCombo1.Location = new System.Drawing.Point(590, 406);
            this.betterCombo1.Lock = false;
            this.betterCombo1.Name = "betterCombo1";
            this.betterCombo1.Size = new System.Drawing.Size(127, 35);
            this.betterCombo1.TabIndex = 3;
            this.betterCombo1.TextColor = System.Drawing.Color.Black;
            // 
            // MessageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Controls.Add(this.betterCombo1);
            this.Controls.Add(this.betterButton1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Name = "MessageView";
            this.Size = new System.Drawing.Size(720, 544);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MessageView_Paint);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RichTextBox textBox1;
        private System.Windows.Forms.RichTextBox textBox2;
        private BetterButton betterButton1;
        private BetterCombo betterCombo1;
        private System.Windows.Forms.Timer timer1;
    }
}
