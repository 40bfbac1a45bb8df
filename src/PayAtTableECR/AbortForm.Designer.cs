namespace PayAtTableECR
{
    partial class AbortForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.abortButton = new System.Windows.Forms.Button();
            this.messageId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.terminalId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // abortButton
            // 
            this.abortButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.abortButton.Location = new System.Drawing.Point(160, 84);
            this.abortButton.Margin = new System.Windows.Forms.Padding(4);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(125, 34);
            this.abortButton.TabIndex = 55;
            this.abortButton.Text = "Ok";
            this.abortButton.UseVisualStyleBackColor = true;
            this.abortButton.Click += new System.EventHandler(this.sendAbort_Click);
            // 
            // messageId
            // 
            this.messageId.Location = new System.Drawing.Point(160, 43);
            this.messageId.Margin = new System.Windows.Forms.Padding(4);
            this.messageId.Name = "messageId";
            this.messageId.Size = new System.Drawing.Size(124, 22);
            this.messageId.TabIndex = 57;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(37, 46);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 17);
            this.label4.TabIndex = 59;
            this.label4.Text = "Message id";
            // 
            // terminalId
            // 
            this.terminalId.Location = new System.Drawing.Point(160, 13);
            this.terminalId.Margin = new System.Windows.Forms.Padding(4);
            this.terminalId.Name = "terminalId";
            this.terminalId.Size = new System.Drawing.Size(124, 22);
            this.terminalId.TabIndex = 56;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 17);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 17);
            this.label3.TabIndex = 58;
            this.label3.Text = "Terminal id";
            // 
            // AbortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 159);
            this.Controls.Add(this.messageId);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.terminalId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.abortButton);
            this.Name = "Abort";
            this.Text = "AbortForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.TextBox messageId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox terminalId;
        private System.Windows.Forms.Label label3;
    }
}
