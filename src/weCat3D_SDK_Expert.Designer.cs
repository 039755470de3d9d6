namespace EthernetScannnerDemo
    {
    partial class weCat3D_SDK_Expert
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.labelCommand = new System.Windows.Forms.Label();
            this.textBoxCommand = new System.Windows.Forms.TextBox();
            this.buttonSendCommand = new System.Windows.Forms.Button();
            this.buttonStopResetStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCommand
            // 
            this.labelCommand.AutoSize = true;
            this.labelCommand.Location = new System.Drawing.Point(12, 16);
            this.labelCommand.Name = "labelCommand";
            this.labelCommand.Size = new System.Drawing.Size(57, 13);
            this.labelCommand.TabIndex = 0;
            this.labelCommand.Text = "Command:";
            // 
            // textBoxCommand
            // 
            this.textBoxCommand.Location = new System.Drawing.Point(75, 13);
            this.textBoxCommand.Name = "textBoxCommand";
            this.textBoxCommand.Size = new System.Drawing.Size(220, 20);
            this.textBoxCommand.TabIndex = 1;
            this.textBoxCommand.Text = "SetAcquisitionLineTime=10000";
            // 
            // buttonSendCommand
            // 
            this.buttonSendCommand.Location = new System.Drawing.Point(301, 9);
            this.buttonSendCommand.Name = "buttonSendCommand";
            this.buttonSendCommand.Size = new System.Drawing.Size(90, 28);
            this.buttonSendCommand.TabIndex = 2;
            this.buttonSendCommand.Text = "Send";
            this.buttonSendCommand.UseVisualStyleBackColor = true;
            this.buttonSendCommand.Click += new System.EventHandler(this.buttonSendCommand_Click);
            // 
            // buttonStopResetStart
            // 
            this.buttonStopResetStart.Location = new System.Drawing.Point(75, 45);
            this.buttonStopResetStart.Name = "buttonStopResetStart";
            this.buttonStopResetStart.Size = new System.Drawing.Size(139, 28);
            this.buttonStopResetStart.TabIndex = 3;
            this.buttonStopResetStart.Text = "Stop-Reset-Start";
            this.buttonStopResetStart.UseVisualStyleBackColor = true;
            this.buttonStopResetStart.Click += new System.EventHandler(this.buttonStopResetStart_Click);
            // 
            // weCat3D_SDK_Expert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 85);
            this.Controls.Add(this.labelCommand);
            this.Controls.Add(this.textBoxCommand);
            this.Controls.Add(this.buttonSendCommand);
            this.Controls.Add(this.buttonStopResetStart);
            this.Name = "weCat3D_SDK_Expert";
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.weCat3D_SDK_Expert_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

        private System.Windows.Forms.Label labelCommand;
        private System.Windows.Forms.TextBox textBoxCommand;
        private System.Windows.Forms.Button buttonSendCommand;
        private System.Windows.Forms.Button buttonStopResetStart;
        }
    }
