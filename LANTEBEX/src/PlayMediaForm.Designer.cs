namespace LANTEBEX
{
    partial class PlayMediaForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null; 
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labTime = new System.Windows.Forms.Label();
            this.panBottom = new System.Windows.Forms.Panel();
            this.trkMediaTracker = new ColorSlider();
            this.tmrProgress = new System.Windows.Forms.Timer(this.components);
            this.flvPlayer1 = new LANTEBEX.FlvPlayer();
            this.ptbPlay = new LANTEBEX.ButtonPlay();
            this.ptbStop = new System.Windows.Forms.PictureBox();
            this.labSize = new System.Windows.Forms.Label();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbStop)).BeginInit();
            this.SuspendLayout();
            // 
            // labTime
            // 
            this.labTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labTime.AutoSize = true;
            this.labTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(115)))), ((int)(((byte)(166)))));
            this.labTime.Location = new System.Drawing.Point(379, 41);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(173, 12);
            this.labTime.TabIndex = 40;
            this.labTime.Text = "Duration:00:01:03 / 00:02:03"; 
            // 
            // panBottom
            // 
            this.panBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panBottom.Controls.Add(this.ptbPlay);
            this.panBottom.Controls.Add(this.labSize);
            this.panBottom.Controls.Add(this.ptbStop);
            this.panBottom.Controls.Add(this.labTime);
            this.panBottom.Controls.Add(this.trkMediaTracker);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 321);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(566, 70);
            this.panBottom.TabIndex = 41;
            // 
            // trkMediaTracker
            // 
            this.trkMediaTracker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trkMediaTracker.BackColor = System.Drawing.Color.Transparent;
            this.trkMediaTracker.BarInnerColor = System.Drawing.Color.LightGray;
            this.trkMediaTracker.BarOuterColor = System.Drawing.Color.Silver;
            this.trkMediaTracker.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.trkMediaTracker.ElapsedInnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(101)))), ((int)(((byte)(144)))));
            this.trkMediaTracker.ElapsedOuterColor = System.Drawing.Color.SkyBlue;
            this.trkMediaTracker.Enabled = false;
            this.trkMediaTracker.LargeChange = ((uint)(1u));
            this.trkMediaTracker.Location = new System.Drawing.Point(12, 13);
            this.trkMediaTracker.Name = "trkMediaTracker";
            this.trkMediaTracker.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.trkMediaTracker.Size = new System.Drawing.Size(542, 17);
            this.trkMediaTracker.SmallChange = ((uint)(0u));
            this.trkMediaTracker.TabIndex = 39;
            this.trkMediaTracker.ThumbInnerColor = System.Drawing.Color.LightGray;
            this.trkMediaTracker.ThumbRoundRectSize = new System.Drawing.Size(6, 6);
            this.trkMediaTracker.ThumbSize = 8;
            this.trkMediaTracker.Value = 0;
            this.trkMediaTracker.ValueChanged += new System.EventHandler(this.trkMediaTracker_ValueChanged);
            this.trkMediaTracker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkMediaTracker_MouseDown);
            this.trkMediaTracker.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkMediaTracker_MouseUp);
            // 
            // tmrProgress
            // 
            this.tmrProgress.Interval = 1000;
            this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
            // 
            // flvPlayer1
            // 
            this.flvPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flvPlayer1.Location = new System.Drawing.Point(0, 0);
            this.flvPlayer1.Name = "flvPlayer1";
            this.flvPlayer1.Size = new System.Drawing.Size(566, 321);
            this.flvPlayer1.TabIndex = 42; 
            // 
            // ptbPlay
            // 
            this.ptbPlay.Image = global::LANTEBEX.Properties.Resources.playvideo1;
            this.ptbPlay.Location = new System.Drawing.Point(12, 33);
            this.ptbPlay.Name = "ptbPlay";
            this.ptbPlay.PlayMediaState = LANTEBEX.PlayMediaState.Stop;
            this.ptbPlay.Size = new System.Drawing.Size(25, 27);
            this.ptbPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ptbPlay.TabIndex = 42;
            this.ptbPlay.TabStop = false;
            this.ptbPlay.Click += new System.EventHandler(this.ptbPlay_Click);
            // 
            // ptbStop
            // 
            this.ptbStop.Enabled = false;
            this.ptbStop.Image = global::LANTEBEX.Properties.Resources.stop1;
            this.ptbStop.Location = new System.Drawing.Point(37, 33);
            this.ptbStop.Name = "ptbStop";
            this.ptbStop.Size = new System.Drawing.Size(25, 27);
            this.ptbStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ptbStop.TabIndex = 37;
            this.ptbStop.TabStop = false;
            this.ptbStop.Click += new System.EventHandler(this.ptbStop_Click);
            // 
            // labSize
            // 
            this.labSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labSize.ForeColor = System.Drawing.Color.FromArgb(34,115,166);
            this.labSize.Location = new System.Drawing.Point(270, 41);
            this.labSize.Name = "labSize";
            this.labSize.Size = new System.Drawing.Size(103, 12);
            this.labSize.TabIndex = 41;
            this.labSize.Text = "size:240×180";  
            this.labSize.Visible = false;
            // 
            // PlayMediaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(566, 391);
            this.Controls.Add(this.flvPlayer1);
            this.Controls.Add(this.panBottom);
            this.Name = "PlayMediaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Media Player";
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbStop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labTime;
        private ColorSlider trkMediaTracker;
        private System.Windows.Forms.PictureBox ptbStop;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Timer tmrProgress;
        private System.Windows.Forms.Label labSize;
        private ButtonPlay ptbPlay;
        public FlvPlayer flvPlayer1;
    }
}
