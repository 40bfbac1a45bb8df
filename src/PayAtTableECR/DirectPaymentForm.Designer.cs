namespace PayAtTableECR
{
    partial class DirectPaymentForm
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
            this.currencyLabel = new System.Windows.Forms.Label();
            this.optWaitForRemoval = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.paymentType = new System.Windows.Forms.ComboBox();
            this.currency = new System.Windows.Forms.ComboBox();
            this.amount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.terminalIdLabel = new System.Windows.Forms.Label();
            this.terminalIdtextBox = new System.Windows.Forms.TextBox();
            this.messageIdtextBox = new System.Windows.Forms.TextBox();
            this.messageIdLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // currencyLabel
            // 
            this.currencyLabel.AutoSize = true;
            this.currencyLabel.Location = new System.Drawing.Point(13, 85);
            this.currencyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.currencyLabel.Name = "currencyLabel";
            this.currencyLabel.Size = new System.Drawing.Size(60, 16);
            this.currencyLabel.TabIndex = 39;
            this.currencyLabel.Text = "Currency";
            // 
            // optWaitForRemoval
            // 
            this.optWaitForRemoval.AutoSize = true;
            this.optWaitForRemoval.Checked = true;
            this.optWaitForRemoval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optWaitForRemoval.Location = new System.Drawing.Point(306, 47);
            this.optWaitForRemoval.Margin = new System.Windows.Forms.Padding(4);
            this.optWaitForRemoval.Name = "optWaitForRemoval";
            this.optWaitForRemoval.Size = new System.Drawing.Size(156, 20);
            this.optWaitForRemoval.TabIndex = 46;
            this.optWaitForRemoval.Text = "Wait for card removal";
            this.optWaitForRemoval.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 54);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 16);
            this.label5.TabIndex = 43;
            this.label5.Text = "PaymentType";
            // 
            // paymentType
            // 
            this.paymentType.FormattingEnabled = true;
            this.paymentType.Items.AddRange(new object[] {
            "Normal",
            "Refund"});
            this.paymentType.Location = new System.Drawing.Point(136, 50);
            this.paymentType.Margin = new System.Windows.Forms.Padding(4);
            this.paymentType.Name = "paymentType";
            this.paymentType.Size = new System.Drawing.Size(124, 24);
            this.paymentType.TabIndex = 38;
            this.paymentType.Text = "Normal";
            // 
            // currency
            // 
            this.currency.FormattingEnabled = true;
            this.currency.Location = new System.Drawing.Point(136, 84);
            this.currency.Margin = new System.Windows.Forms.Padding(4);
            this.currency.Name = "currency";
            this.currency.Size = new System.Drawing.Size(124, 24);
            this.currency.TabIndex = 40;
            this.currency.Text = "SEK";
            // 
            // amount
            // 
            this.amount.Location = new System.Drawing.Point(136, 19);
            this.amount.Margin = new System.Windows.Forms.Padding(4);
            this.amount.Name = "amount";
            this.amount.Size = new System.Drawing.Size(124, 22);
            this.amount.TabIndex = 36;
            this.amount.Text = "250.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 16);
            this.label3.TabIndex = 41;
            this.label3.Text = "Amount";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(135, 208);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 34);
            this.button1.TabIndex = 54;
            this.button1.Text = "Send";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.sendTransaction_Click);
            // 
            // terminalIdLabel
            // 
            this.terminalIdLabel.AutoSize = true;
            this.terminalIdLabel.Location = new System.Drawing.Point(14, 121);
            this.terminalIdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.terminalIdLabel.Name = "terminalIdLabel";
            this.terminalIdLabel.Size = new System.Drawing.Size(76, 16);
            this.terminalIdLabel.TabIndex = 55;
            this.terminalIdLabel.Text = "Terminal ID";
            // 
            // terminalIdtextBox
            // 
            this.terminalIdtextBox.Location = new System.Drawing.Point(136, 116);
            this.terminalIdtextBox.Margin = new System.Windows.Forms.Padding(4);
            this.terminalIdtextBox.MaxLength = 12;
            this.terminalIdtextBox.Name = "terminalIdtextBox";
            this.terminalIdtextBox.Size = new System.Drawing.Size(124, 22);
            this.terminalIdtextBox.TabIndex = 56;
            // 
            // messageIdtextBox
            // 
            this.messageIdtextBox.Location = new System.Drawing.Point(136, 146);
            this.messageIdtextBox.Margin = new System.Windows.Forms.Padding(4);
            this.messageIdtextBox.MaxLength = 12;
            this.messageIdtextBox.Name = "messageIdtextBox";
            this.messageIdtextBox.Size = new System.Drawing.Size(124, 22);
            this.messageIdtextBox.TabIndex = 58;
            // 
            // messageIdLabel
            // 
            this.messageIdLabel.AutoSize = true;
            this.messageIdLabel.Location = new System.Drawing.Point(14, 151);
            this.messageIdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.messageIdLabel.Name = "messageIdLabel";
            this.messageIdLabel.Size = new System.Drawing.Size(80, 16);
            this.messageIdLabel.TabIndex = 57;
            this.messageIdLabel.Text = "Message ID";
            // 
            // DirectPaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 263);
            this.Controls.Add(this.messageIdtextBox);
            this.Controls.Add(this.messageIdLabel);
            this.Controls.Add(this.terminalIdtextBox);
            this.Controls.Add(this.terminalIdLabel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.optWaitForRemoval);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.paymentType);
            this.Controls.Add(this.currency);
            this.Controls.Add(this.amount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.currencyLabel);
            this.Name = "DirectPaymentForm";
            this.Text = "DirectPaymentForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label currencyLabel;
        private System.Windows.Forms.CheckBox optWaitForRemoval;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox paymentType;
        private System.Windows.Forms.ComboBox currency;
        private System.Windows.Forms.TextBox amount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label terminalIdLabel;
        private System.Windows.Forms.TextBox terminalIdtextBox;
        private System.Windows.Forms.TextBox messageIdtextBox;
        private System.Windows.Forms.Label messageIdLabel;
    }
}
