using System.Windows.Forms;
namespace PayAtTableECR
{
    partial class PaymentForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label currencyLabel;
        private CheckBox optDisableTipAttr;
        private CheckBox optDisableTipAmt;
        private CheckBox optWaitForRemoval;
        private Label label5;
        private ComboBox paymentType;
        private TextBox cashback;
        private Label label4;
        private ComboBox currency;
        private TextBox amount;
        private Label label3;
        private Label label2;
        private Button button1;
        private Label terminalIdLabel;
        private TextBox terminalIdtextBox;
        private TextBox messageIdtextBox;
        private Label messageIdLabel;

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
            this.currencyLabel = new System.Windows.Forms.Label();
            this.optDisableTipAttr = new System.Windows.Forms.CheckBox();
            this.optDisableTipAmt = new System.Windows.Forms.CheckBox();
            this.optWaitForRemoval = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.paymentType = new System.Windows.Forms.ComboBox();
            this.cashback = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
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
            this.currencyLabel.Location = new System.Drawing.Point(13, 118);
            this.currencyLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.currencyLabel.Name = "currencyLabel";
            this.currencyLabel.Size = new System.Drawing.Size(65, 17);
            this.currencyLabel.TabIndex = 39;
            this.currencyLabel.Text = "Currency";
            // 
            // optDisableTipAttr
            // 
            this.optDisableTipAttr.AutoSize = true;
            this.optDisableTipAttr.Location = new System.Drawing.Point(306, 51);
            this.optDisableTipAttr.Margin = new System.Windows.Forms.Padding(4);
            this.optDisableTipAttr.Name = "optDisableTipAttr";
            this.optDisableTipAttr.Size = new System.Drawing.Size(175, 21);
            this.optDisableTipAttr.TabIndex = 48;
            this.optDisableTipAttr.Text = "Disable Tip (Purchase)";
            this.optDisableTipAttr.UseVisualStyleBackColor = true;
            // 
            // optDisableTipAmt
            // 
            this.optDisableTipAmt.AutoSize = true;
            this.optDisableTipAmt.Location = new System.Drawing.Point(306, 23);
            this.optDisableTipAmt.Margin = new System.Windows.Forms.Padding(4);
            this.optDisableTipAmt.Name = "optDisableTipAmt";
            this.optDisableTipAmt.Size = new System.Drawing.Size(163, 21);
            this.optDisableTipAmt.TabIndex = 47;
            this.optDisableTipAmt.Text = "Disable Tip (Amount)";
            this.optDisableTipAmt.UseVisualStyleBackColor = true;
            // 
            // optWaitForRemoval
            // 
            this.optWaitForRemoval.AutoSize = true;
            this.optWaitForRemoval.Checked = true;
            this.optWaitForRemoval.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optWaitForRemoval.Location = new System.Drawing.Point(306, 80);
            this.optWaitForRemoval.Margin = new System.Windows.Forms.Padding(4);
            this.optWaitForRemoval.Name = "optWaitForRemoval";
            this.optWaitForRemoval.Size = new System.Drawing.Size(165, 21);
            this.optWaitForRemoval.TabIndex = 46;
            this.optWaitForRemoval.Text = "Wait for card removal";
            this.optWaitForRemoval.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 87);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 17);
            this.label5.TabIndex = 43;
            this.label5.Text = "PaymentType";
            // 
            // paymentType
            // 
            this.paymentType.FormattingEnabled = true;
            this.paymentType.Items.AddRange(new object[] {
            "Normal",
            "Refund",
            "CashAdvance"});
            this.paymentType.Location = new System.Drawing.Point(136, 83);
            this.paymentType.Margin = new System.Windows.Forms.Padding(4);
            this.paymentType.Name = "paymentType";
            this.paymentType.Size = new System.Drawing.Size(124, 24);
            this.paymentType.TabIndex = 38;
            this.paymentType.Text = "Normal";
            // 
            // cashback
            // 
            this.cashback.Location = new System.Drawing.Point(136, 51);
            this.cashback.Margin = new System.Windows.Forms.Padding(4);
            this.cashback.Name = "cashback";
            this.cashback.Size = new System.Drawing.Size(124, 22);
            this.cashback.TabIndex = 37;
            this.cashback.Text = "0.00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 55);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 17);
            this.label4.TabIndex = 42;
            this.label4.Text = "CashBack";
            // 
            // currency
            // 
            this.currency.FormattingEnabled = true;
            this.currency.Location = new System.Drawing.Point(136, 117);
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
            this.label3.Size = new System.Drawing.Size(56, 17);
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
            this.button1.Location = new System.Drawing.Point(135, 241);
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
            this.terminalIdLabel.Location = new System.Drawing.Point(14, 154);
            this.terminalIdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.terminalIdLabel.Name = "terminalIdLabel";
            this.terminalIdLabel.Size = new System.Drawing.Size(80, 17);
            this.terminalIdLabel.TabIndex = 55;
            this.terminalIdLabel.Text = "Terminal ID";
            // 
            // terminalIdtextBox
            // 
            this.terminalIdtextBox.Location = new System.Drawing.Point(136, 149);
            this.terminalIdtextBox.Margin = new System.Windows.Forms.Padding(4);
            this.terminalIdtextBox.MaxLength = 12;
            this.terminalIdtextBox.Name = "terminalIdtextBox";
            this.terminalIdtextBox.Size = new System.Drawing.Size(124, 22);
            this.terminalIdtextBox.TabIndex = 56;
            // 
            // messageIdtextBox
            // 
            this.messageIdtextBox.Location = new System.Drawing.Point(136, 179);
            this.messageIdtextBox.Margin = new System.Windows.Forms.Padding(4);
            this.messageIdtextBox.MaxLength = 12;
            this.messageIdtextBox.Name = "messageIdtextBox";
            this.messageIdtextBox.Size = new System.Drawing.Size(124, 22);
            this.messageIdtextBox.TabIndex = 58;
            // 
            // messageIdLabel
            // 
            this.messageIdLabel.AutoSize = true;
            this.messageIdLabel.Location = new System.Drawing.Point(14, 184);
            this.messageIdLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.messageIdLabel.Name = "messageIdLabel";
            this.messageIdLabel.Size = new System.Drawing.Size(82, 17);
            this.messageIdLabel.TabIndex = 57;
            this.messageIdLabel.Text = "Message ID";
            // 
            // PaymentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 298);
            this.Controls.Add(this.messageIdtextBox);
            this.Controls.Add(this.messageIdLabel);
            this.Controls.Add(this.terminalIdtextBox);
            this.Controls.Add(this.terminalIdLabel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.optDisableTipAttr);
            this.Controls.Add(this.optDisableTipAmt);
            this.Controls.Add(this.optWaitForRemoval);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.paymentType);
            this.Controls.Add(this.cashback);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.currency);
            this.Controls.Add(this.amount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.currencyLabel);
            this.Name = "PaymentForm";
            this.Text = "PaymentForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
