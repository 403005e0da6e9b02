namespace WelneVia
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.files_ListBox = new System.Windows.Forms.ListBox();
            this.clipboard_TextBox = new System.Windows.Forms.TextBox();
            this.clipboardRefresh_timer = new System.Windows.Forms.Timer(this.components);
            this.volume_TrackBar = new System.Windows.Forms.TrackBar();
            this.volume_Label = new System.Windows.Forms.Label();
            this.play_Button = new System.Windows.Forms.Button();
            this.stop_Button = new System.Windows.Forms.Button();
            this.parseedSong_label = new System.Windows.Forms.Label();
            this.clipboardUpdate_checkBox = new System.Windows.Forms.CheckBox();
            this.refreshDelay_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.refreshDelay_label = new System.Windows.Forms.Label();
            this.songNameOutput_CheckBox = new System.Windows.Forms.CheckBox();
            this.repeat_CheckBox = new System.Windows.Forms.CheckBox();
            this.refresh_Button = new System.Windows.Forms.Button();
            this.polyphony_Label = new System.Windows.Forms.Label();
            this.polyphony_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.hideToTray_CheckBox = new System.Windows.Forms.CheckBox();
            this.trayIcon_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Play = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Quit = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.volume_TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshDelay_NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polyphony_NumericUpDown)).BeginInit();
            this.trayIcon_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // files_ListBox
            // 
            this.files_ListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.files_ListBox.FormattingEnabled = true;
            this.files_ListBox.Location = new System.Drawing.Point(12, 211);
            this.files_ListBox.Name = "files_ListBox";
            this.files_ListBox.Size = new System.Drawing.Size(760, 472);
            this.files_ListBox.TabIndex = 0;
            // 
            // clipboard_TextBox
            // 
            this.clipboard_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clipboard_TextBox.BackColor = System.Drawing.SystemColors.WindowText;
            this.clipboard_TextBox.Font = new System.Drawing.Font("MS Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clipboard_TextBox.ForeColor = System.Drawing.SystemColors.Window;
            this.clipboard_TextBox.Location = new System.Drawing.Point(12, 13);
            this.clipboard_TextBox.Multiline = true;
            this.clipboard_TextBox.Name = "clipboard_TextBox";
            this.clipboard_TextBox.ReadOnly = true;
            this.clipboard_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.clipboard_TextBox.Size = new System.Drawing.Size(760, 150);
            this.clipboard_TextBox.TabIndex = 1;
            this.clipboard_TextBox.TextChanged += new System.EventHandler(this.clipboard_TextBox_TextChanged);
            // 
            // clipboardRefresh_timer
            // 
            this.clipboardRefresh_timer.Enabled = true;
            this.clipboardRefresh_timer.Interval = 200;
            this.clipboardRefresh_timer.Tick += new System.EventHandler(this.clipboardRefresh_timer_Tick);
            // 
            // volume_TrackBar
            // 
            this.volume_TrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.volume_TrackBar.LargeChange = 10;
            this.volume_TrackBar.Location = new System.Drawing.Point(12, 718);
            this.volume_TrackBar.Maximum = 100;
            this.volume_TrackBar.Name = "volume_TrackBar";
            this.volume_TrackBar.Size = new System.Drawing.Size(760, 45);
            this.volume_TrackBar.TabIndex = 2;
            this.volume_TrackBar.TickFrequency = 10;
            this.volume_TrackBar.Value = 50;
            this.volume_TrackBar.ValueChanged += new System.EventHandler(this.volume_TrackBar_ValueChanged);
            // 
            // volume_Label
            // 
            this.volume_Label.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.volume_Label.AutoSize = true;
            this.volume_Label.Location = new System.Drawing.Point(383, 698);
            this.volume_Label.Name = "volume_Label";
            this.volume_Label.Size = new System.Drawing.Size(19, 13);
            this.volume_Label.TabIndex = 3;
            this.volume_Label.Text = "50";
            this.volume_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // play_Button
            // 
            this.play_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.play_Button.Location = new System.Drawing.Point(12, 689);
            this.play_Button.Name = "play_Button";
            this.play_Button.Size = new System.Drawing.Size(75, 23);
            this.play_Button.TabIndex = 4;
            this.play_Button.Text = "Play";
            this.play_Button.UseVisualStyleBackColor = true;
            this.play_Button.Click += new System.EventHandler(this.play_Button_Click);
            // 
            // stop_Button
            // 
            this.stop_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.stop_Button.Location = new System.Drawing.Point(93, 689);
            this.stop_Button.Name = "stop_Button";
            this.stop_Button.Size = new System.Drawing.Size(75, 23);
            this.stop_Button.TabIndex = 5;
            this.stop_Button.Text = "Stop";
            this.stop_Button.UseVisualStyleBackColor = true;
            this.stop_Button.Click += new System.EventHandler(this.stop_Button_Click);
            // 
            // parseedSong_label
            // 
            this.parseedSong_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parseedSong_label.BackColor = System.Drawing.SystemColors.ControlText;
            this.parseedSong_label.Font = new System.Drawing.Font("MS Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.parseedSong_label.ForeColor = System.Drawing.SystemColors.Control;
            this.parseedSong_label.Location = new System.Drawing.Point(12, 166);
            this.parseedSong_label.Name = "parseedSong_label";
            this.parseedSong_label.Size = new System.Drawing.Size(407, 41);
            this.parseedSong_label.TabIndex = 6;
            this.parseedSong_label.Text = "♪";
            this.parseedSong_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // clipboardUpdate_checkBox
            // 
            this.clipboardUpdate_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clipboardUpdate_checkBox.AutoSize = true;
            this.clipboardUpdate_checkBox.Checked = true;
            this.clipboardUpdate_checkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clipboardUpdate_checkBox.Location = new System.Drawing.Point(425, 165);
            this.clipboardUpdate_checkBox.Name = "clipboardUpdate_checkBox";
            this.clipboardUpdate_checkBox.Size = new System.Drawing.Size(151, 17);
            this.clipboardUpdate_checkBox.TabIndex = 7;
            this.clipboardUpdate_checkBox.Text = "Update clipboard contents";
            this.clipboardUpdate_checkBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.clipboardUpdate_checkBox.UseVisualStyleBackColor = true;
            this.clipboardUpdate_checkBox.CheckedChanged += new System.EventHandler(this.clipboardUpdate_checkBox_CheckedChanged);
            // 
            // refreshDelay_NumericUpDown
            // 
            this.refreshDelay_NumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshDelay_NumericUpDown.Location = new System.Drawing.Point(578, 164);
            this.refreshDelay_NumericUpDown.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.refreshDelay_NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.refreshDelay_NumericUpDown.Name = "refreshDelay_NumericUpDown";
            this.refreshDelay_NumericUpDown.Size = new System.Drawing.Size(51, 20);
            this.refreshDelay_NumericUpDown.TabIndex = 8;
            this.refreshDelay_NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.refreshDelay_NumericUpDown.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.refreshDelay_NumericUpDown.ValueChanged += new System.EventHandler(this.refreshDelay_NumericUpDown_ValueChanged);
            // 
            // refreshDelay_label
            // 
            this.refreshDelay_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshDelay_label.AutoSize = true;
            this.refreshDelay_label.Location = new System.Drawing.Point(630, 166);
            this.refreshDelay_label.Name = "refreshDelay_label";
            this.refreshDelay_label.Size = new System.Drawing.Size(142, 13);
            this.refreshDelay_label.TabIndex = 9;
            this.refreshDelay_label.Text = "Delay between updates (Ms)";
            // 
            // songNameOutput_CheckBox
            // 
            this.songNameOutput_CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.songNameOutput_CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.songNameOutput_CheckBox.Location = new System.Drawing.Point(425, 188);
            this.songNameOutput_CheckBox.Name = "songNameOutput_CheckBox";
            this.songNameOutput_CheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.songNameOutput_CheckBox.Size = new System.Drawing.Size(202, 19);
            this.songNameOutput_CheckBox.TabIndex = 10;
            this.songNameOutput_CheckBox.Text = "Output detected song names to file";
            this.songNameOutput_CheckBox.UseVisualStyleBackColor = true;
            // 
            // repeat_CheckBox
            // 
            this.repeat_CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.repeat_CheckBox.AutoSize = true;
            this.repeat_CheckBox.Location = new System.Drawing.Point(174, 693);
            this.repeat_CheckBox.Name = "repeat_CheckBox";
            this.repeat_CheckBox.Size = new System.Drawing.Size(61, 17);
            this.repeat_CheckBox.TabIndex = 11;
            this.repeat_CheckBox.Text = "Repeat";
            this.repeat_CheckBox.UseVisualStyleBackColor = true;
            this.repeat_CheckBox.CheckedChanged += new System.EventHandler(this.repeat_CheckBox_CheckedChanged);
            // 
            // refresh_Button
            // 
            this.refresh_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refresh_Button.BackColor = System.Drawing.Color.Transparent;
            this.refresh_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.refresh_Button.Location = new System.Drawing.Point(733, 210);
            this.refresh_Button.Name = "refresh_Button";
            this.refresh_Button.Size = new System.Drawing.Size(40, 16);
            this.refresh_Button.TabIndex = 12;
            this.refresh_Button.Text = "Refresh";
            this.refresh_Button.UseVisualStyleBackColor = false;
            this.refresh_Button.Click += new System.EventHandler(this.refresh_Button_Click);
            // 
            // polyphony_Label
            // 
            this.polyphony_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.polyphony_Label.AutoSize = true;
            this.polyphony_Label.Location = new System.Drawing.Point(716, 693);
            this.polyphony_Label.Name = "polyphony_Label";
            this.polyphony_Label.Size = new System.Drawing.Size(56, 13);
            this.polyphony_Label.TabIndex = 14;
            this.polyphony_Label.Text = "Polyphony";
            // 
            // polyphony_NumericUpDown
            // 
            this.polyphony_NumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.polyphony_NumericUpDown.Location = new System.Drawing.Point(668, 691);
            this.polyphony_NumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.polyphony_NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.polyphony_NumericUpDown.Name = "polyphony_NumericUpDown";
            this.polyphony_NumericUpDown.Size = new System.Drawing.Size(47, 20);
            this.polyphony_NumericUpDown.TabIndex = 13;
            this.polyphony_NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.polyphony_NumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.polyphony_NumericUpDown.ValueChanged += new System.EventHandler(this.polyphony_NumericUpDown_ValueChanged);
            // 
            // trayIcon
            // 
            this.trayIcon.ContextMenuStrip = this.trayIcon_contextMenuStrip;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = "eramidiЯeverse";
            this.trayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trayIcon_Click);
            // 
            // hideToTray_CheckBox
            // 
            this.hideToTray_CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hideToTray_CheckBox.AutoSize = true;
            this.hideToTray_CheckBox.Location = new System.Drawing.Point(614, 189);
            this.hideToTray_CheckBox.Name = "hideToTray_CheckBox";
            this.hideToTray_CheckBox.Size = new System.Drawing.Size(115, 17);
            this.hideToTray_CheckBox.TabIndex = 15;
            this.hideToTray_CheckBox.Text = "Hide to system tray";
            this.hideToTray_CheckBox.UseVisualStyleBackColor = true;
            // 
            // trayIcon_contextMenuStrip
            // 
            this.trayIcon_contextMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.trayIcon_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Play,
            this.toolStripMenuItem_Stop,
            this.toolStripMenuItem_Quit});
            this.trayIcon_contextMenuStrip.Name = "trayIcon_contextMenuStrip";
            this.trayIcon_contextMenuStrip.ShowItemToolTips = false;
            this.trayIcon_contextMenuStrip.Size = new System.Drawing.Size(97, 70);
            this.trayIcon_contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.trayIcon_contextMenuStrip_ItemClicked);
            // 
            // toolStripMenuItem_Play
            // 
            this.toolStripMenuItem_Play.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem_Play.Name = "toolStripMenuItem_Play";
            this.toolStripMenuItem_Play.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItem_Play.Text = "Play";
            this.toolStripMenuItem_Play.ToolTipText = "Play midi";
            // 
            // toolStripMenuItem_Stop
            // 
            this.toolStripMenuItem_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem_Stop.Name = "toolStripMenuItem_Stop";
            this.toolStripMenuItem_Stop.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItem_Stop.Text = "Stop";
            this.toolStripMenuItem_Stop.ToolTipText = "Stop playback";
            // 
            // toolStripMenuItem_Quit
            // 
            this.toolStripMenuItem_Quit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem_Quit.Name = "toolStripMenuItem_Quit";
            this.toolStripMenuItem_Quit.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItem_Quit.Text = "Quit";
            this.toolStripMenuItem_Quit.ToolTipText = "Exit app";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 761);
            this.Controls.Add(this.hideToTray_CheckBox);
            this.Controls.Add(this.polyphony_Label);
            this.Controls.Add(this.polyphony_NumericUpDown);
            this.Controls.Add(this.refresh_Button);
            this.Controls.Add(this.repeat_CheckBox);
            this.Controls.Add(this.songNameOutput_CheckBox);
            this.Controls.Add(this.refreshDelay_label);
            this.Controls.Add(this.refreshDelay_NumericUpDown);
            this.Controls.Add(this.clipboardUpdate_checkBox);
            this.Controls.Add(this.parseedSong_label);
            this.Controls.Add(this.stop_Button);
            this.Controls.Add(this.play_Button);
            this.Controls.Add(this.volume_Label);
            this.Controls.Add(this.volume_TrackBar);
            this.Controls.Add(this.clipboard_TextBox);
            this.Controls.Add(this.files_ListBox);
            this.MinimumSize = new System.Drawing.Size(500, 385);
            this.Name = "Form1";
            this.Text = "eramidiЯeverse";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.volume_TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.refreshDelay_NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polyphony_NumericUpDown)).EndInit();
            this.trayIcon_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox files_ListBox;
        private System.Windows.Forms.TextBox clipboard_TextBox;
        private System.Windows.Forms.Timer clipboardRefresh_timer;
        private System.Windows.Forms.TrackBar volume_TrackBar;
        private System.Windows.Forms.Label volume_Label;
        private System.Windows.Forms.Button play_Button;
        private System.Windows.Forms.Button stop_Button;
        private System.Windows.Forms.Label parseedSong_label;
        private System.Windows.Forms.CheckBox clipboardUpdate_checkBox;
        private System.Windows.Forms.NumericUpDown refreshDelay_NumericUpDown;
        private System.Windows.Forms.Label refreshDelay_label;
        private System.Windows.Forms.CheckBox songNameOutput_CheckBox;
        private System.Windows.Forms.CheckBox repeat_CheckBox;
        private System.Windows.Forms.Button refresh_Button;
        private System.Windows.Forms.Label polyphony_Label;
        private System.Windows.Forms.NumericUpDown polyphony_NumericUpDown;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.CheckBox hideToTray_CheckBox;
        private System.Windows.Forms.ContextMenuStrip trayIcon_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Play;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Stop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Quit;
    }
}
