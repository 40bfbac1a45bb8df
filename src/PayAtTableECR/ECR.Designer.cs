namespace PayAtTableECR
{
    partial class ECR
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
            this.txtTableStatus = new System.Windows.Forms.TextBox();
            this.TableList = new System.Windows.Forms.ListBox();
            this.grpOverrides = new System.Windows.Forms.GroupBox();
            this.optEmptyResponse = new System.Windows.Forms.CheckBox();
            this.btnToggleComms = new System.Windows.Forms.Button();
            this.txtErrorText = new System.Windows.Forms.TextBox();
            this.btnPause = new System.Windows.Forms.Button();
            this.optOverrideResponseCode = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtControlBoxId = new System.Windows.Forms.TextBox();
            this.txtReceiptHeader = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtReceiptFooter = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.optAutoLock = new System.Windows.Forms.CheckBox();
            this.btnAutoPopulate = new System.Windows.Forms.Button();
            this.optMicrosMode = new System.Windows.Forms.CheckBox();
            this.txtLastMessage = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.treeDepartments = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDeptPresetD = new System.Windows.Forms.Button();
            this.btnDeptPresetC = new System.Windows.Forms.Button();
            this.btnDeptPresetB = new System.Windows.Forms.Button();
            this.btnDeptPresetA = new System.Windows.Forms.Button();
            this.optDeptsEnabled = new System.Windows.Forms.CheckBox();
            this.directPaymentGroupBox = new System.Windows.Forms.GroupBox();
            this.directPaymentAbort = new System.Windows.Forms.Button();
            this.directPaymentTransaction = new System.Windows.Forms.Button();
            this.directPaymentTextBox = new System.Windows.Forms.TextBox();
            this.directPaymentReversal = new System.Windows.Forms.Button();
            this.grpOverrides.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.directPaymentGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTableStatus
            // 
            this.txtTableStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.txtTableStatus.Location = new System.Drawing.Point(16, 203);
            this.txtTableStatus.Margin = new System.Windows.Forms.Padding(4);
            this.txtTableStatus.Multiline = true;
            this.txtTableStatus.Name = "txtTableStatus";
            this.txtTableStatus.ReadOnly = true;
            this.txtTableStatus.Size = new System.Drawing.Size(283, 274);
            this.txtTableStatus.TabIndex = 2;
            // 
            // TableList
            // 
            this.TableList.ItemHeight = 16;
            this.TableList.Location = new System.Drawing.Point(16, 15);
            this.TableList.Margin = new System.Windows.Forms.Padding(4);
            this.TableList.Name = "TableList";
            this.TableList.Size = new System.Drawing.Size(283, 132);
            this.TableList.TabIndex = 3;
            this.TableList.SelectedIndexChanged += new System.EventHandler(this.lstTables_SelectedIndexChanged);
            this.TableList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstTables_MouseDoubleClick);
            // 
            // grpOverrides
            // 
            this.grpOverrides.Controls.Add(this.optEmptyResponse);
            this.grpOverrides.Controls.Add(this.btnToggleComms);
            this.grpOverrides.Controls.Add(this.txtErrorText);
            this.grpOverrides.Controls.Add(this.btnPause);
            this.grpOverrides.Controls.Add(this.optOverrideResponseCode);
            this.grpOverrides.Location = new System.Drawing.Point(308, 15);
            this.grpOverrides.Margin = new System.Windows.Forms.Padding(4);
            this.grpOverrides.Name = "grpOverrides";
            this.grpOverrides.Padding = new System.Windows.Forms.Padding(4);
            this.grpOverrides.Size = new System.Drawing.Size(480, 101);
            this.grpOverrides.TabIndex = 4;
            this.grpOverrides.TabStop = false;
            this.grpOverrides.Text = "Overrides";
            // 
            // optEmptyResponse
            // 
            this.optEmptyResponse.AutoSize = true;
            this.optEmptyResponse.Enabled = false;
            this.optEmptyResponse.Location = new System.Drawing.Point(119, 63);
            this.optEmptyResponse.Margin = new System.Windows.Forms.Padding(4);
            this.optEmptyResponse.Name = "optEmptyResponse";
            this.optEmptyResponse.Size = new System.Drawing.Size(104, 21);
            this.optEmptyResponse.TabIndex = 16;
            this.optEmptyResponse.Text = "Empty reply";
            this.optEmptyResponse.UseVisualStyleBackColor = true;
            // 
            // btnToggleComms
            // 
            this.btnToggleComms.Location = new System.Drawing.Point(372, 63);
            this.btnToggleComms.Margin = new System.Windows.Forms.Padding(4);
            this.btnToggleComms.Name = "btnToggleComms";
            this.btnToggleComms.Size = new System.Drawing.Size(100, 28);
            this.btnToggleComms.TabIndex = 15;
            this.btnToggleComms.Text = "Stop comms";
            this.btnToggleComms.UseVisualStyleBackColor = true;
            this.btnToggleComms.Click += new System.EventHandler(this.btnToggleComms_Click);
            // 
            // txtErrorText
            // 
            this.txtErrorText.Location = new System.Drawing.Point(145, 23);
            this.txtErrorText.Margin = new System.Windows.Forms.Padding(4);
            this.txtErrorText.Name = "txtErrorText";
            this.txtErrorText.Size = new System.Drawing.Size(185, 22);
            this.txtErrorText.TabIndex = 9;
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(372, 27);
            this.btnPause.Margin = new System.Windows.Forms.Padding(4);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(100, 28);
            this.btnPause.TabIndex = 8;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // optOverrideResponseCode
            // 
            this.optOverrideResponseCode.AutoSize = true;
            this.optOverrideResponseCode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.optOverrideResponseCode.Location = new System.Drawing.Point(12, 27);
            this.optOverrideResponseCode.Margin = new System.Windows.Forms.Padding(4);
            this.optOverrideResponseCode.Name = "optOverrideResponseCode";
            this.optOverrideResponseCode.Size = new System.Drawing.Size(125, 21);
            this.optOverrideResponseCode.TabIndex = 7;
            this.optOverrideResponseCode.Text = "Error response";
            this.optOverrideResponseCode.UseVisualStyleBackColor = true;
            this.optOverrideResponseCode.CheckedChanged += new System.EventHandler(this.optOverrideResponseCode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(608, 137);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "Control box ID:";
            // 
            // txtControlBoxId
            // 
            this.txtControlBoxId.Location = new System.Drawing.Point(719, 133);
            this.txtControlBoxId.Margin = new System.Windows.Forms.Padding(4);
            this.txtControlBoxId.Name = "txtControlBoxId";
            this.txtControlBoxId.Size = new System.Drawing.Size(41, 22);
            this.txtControlBoxId.TabIndex = 6;
            this.txtControlBoxId.Text = "1";
            // 
            // txtReceiptHeader
            // 
            this.txtReceiptHeader.Location = new System.Drawing.Point(316, 203);
            this.txtReceiptHeader.Margin = new System.Windows.Forms.Padding(4);
            this.txtReceiptHeader.Multiline = true;
            this.txtReceiptHeader.Name = "txtReceiptHeader";
            this.txtReceiptHeader.Size = new System.Drawing.Size(216, 62);
            this.txtReceiptHeader.TabIndex = 7;
            this.txtReceiptHeader.Text = "Harbour Bistro restaurant\r\nVery long lines like this should wrap around by magic.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(312, 185);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "Receipt header:";
            // 
            // txtReceiptFooter
            // 
            this.txtReceiptFooter.Location = new System.Drawing.Point(541, 203);
            this.txtReceiptFooter.Margin = new System.Windows.Forms.Padding(4);
            this.txtReceiptFooter.Multiline = true;
            this.txtReceiptFooter.Name = "txtReceiptFooter";
            this.txtReceiptFooter.Size = new System.Drawing.Size(245, 62);
            this.txtReceiptFooter.TabIndex = 9;
            this.txtReceiptFooter.Text = "Receipt footer text\r\nEnd of receipt";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(537, 185);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 17);
            this.label4.TabIndex = 10;
            this.label4.Text = "Receipt footer:";
            // 
            // optAutoLock
            // 
            this.optAutoLock.AutoSize = true;
            this.optAutoLock.Location = new System.Drawing.Point(316, 137);
            this.optAutoLock.Margin = new System.Windows.Forms.Padding(4);
            this.optAutoLock.Name = "optAutoLock";
            this.optAutoLock.Size = new System.Drawing.Size(139, 21);
            this.optAutoLock.TabIndex = 11;
            this.optAutoLock.Text = "Auto-lock tables?";
            this.optAutoLock.UseVisualStyleBackColor = true;
            // 
            // btnAutoPopulate
            // 
            this.btnAutoPopulate.Location = new System.Drawing.Point(16, 155);
            this.btnAutoPopulate.Margin = new System.Windows.Forms.Padding(4);
            this.btnAutoPopulate.Name = "btnAutoPopulate";
            this.btnAutoPopulate.Size = new System.Drawing.Size(136, 28);
            this.btnAutoPopulate.TabIndex = 14;
            this.btnAutoPopulate.Text = "Auto populate";
            this.btnAutoPopulate.UseVisualStyleBackColor = true;
            this.btnAutoPopulate.Click += new System.EventHandler(this.btnAutoPopulate_Click);
            // 
            // optMicrosMode
            // 
            this.optMicrosMode.AutoSize = true;
            this.optMicrosMode.Location = new System.Drawing.Point(316, 160);
            this.optMicrosMode.Margin = new System.Windows.Forms.Padding(4);
            this.optMicrosMode.Name = "optMicrosMode";
            this.optMicrosMode.Size = new System.Drawing.Size(118, 21);
            this.optMicrosMode.TabIndex = 15;
            this.optMicrosMode.Text = "Micros mode?";
            this.optMicrosMode.UseVisualStyleBackColor = true;
            // 
            // txtLastMessage
            // 
            this.txtLastMessage.Location = new System.Drawing.Point(424, 294);
            this.txtLastMessage.Margin = new System.Windows.Forms.Padding(4);
            this.txtLastMessage.Multiline = true;
            this.txtLastMessage.Name = "txtLastMessage";
            this.txtLastMessage.Size = new System.Drawing.Size(363, 182);
            this.txtLastMessage.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(316, 294);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 17);
            this.label7.TabIndex = 18;
            this.label7.Text = "Last message:";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(316, 432);
            this.btnExport.Margin = new System.Windows.Forms.Padding(4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(96, 46);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = "Export messages";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // treeDepartments
            // 
            this.treeDepartments.Location = new System.Drawing.Point(8, 52);
            this.treeDepartments.Margin = new System.Windows.Forms.Padding(4);
            this.treeDepartments.Name = "treeDepartments";
            this.treeDepartments.Size = new System.Drawing.Size(249, 367);
            this.treeDepartments.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDeptPresetD);
            this.groupBox1.Controls.Add(this.btnDeptPresetC);
            this.groupBox1.Controls.Add(this.btnDeptPresetB);
            this.groupBox1.Controls.Add(this.btnDeptPresetA);
            this.groupBox1.Controls.Add(this.optDeptsEnabled);
            this.groupBox1.Controls.Add(this.treeDepartments);
            this.groupBox1.Location = new System.Drawing.Point(796, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(267, 463);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Departments";
            // 
            // btnDeptPresetD
            // 
            this.btnDeptPresetD.Location = new System.Drawing.Point(192, 427);
            this.btnDeptPresetD.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeptPresetD.Name = "btnDeptPresetD";
            this.btnDeptPresetD.Size = new System.Drawing.Size(53, 28);
            this.btnDeptPresetD.TabIndex = 25;
            this.btnDeptPresetD.Text = "D";
            this.btnDeptPresetD.UseVisualStyleBackColor = true;
            this.btnDeptPresetD.Click += new System.EventHandler(this.btnDeptPresetD_Click);
            // 
            // btnDeptPresetC
            // 
            this.btnDeptPresetC.Location = new System.Drawing.Point(131, 427);
            this.btnDeptPresetC.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeptPresetC.Name = "btnDeptPresetC";
            this.btnDeptPresetC.Size = new System.Drawing.Size(53, 28);
            this.btnDeptPresetC.TabIndex = 24;
            this.btnDeptPresetC.Text = "C";
            this.btnDeptPresetC.UseVisualStyleBackColor = true;
            this.btnDeptPresetC.Click += new System.EventHandler(this.btnDeptPresetC_Click);
            // 
            // btnDeptPresetB
            // 
            this.btnDeptPresetB.Location = new System.Drawing.Point(69, 427);
            this.btnDeptPresetB.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeptPresetB.Name = "btnDeptPresetB";
            this.btnDeptPresetB.Size = new System.Drawing.Size(53, 28);
            this.btnDeptPresetB.TabIndex = 23;
            this.btnDeptPresetB.Text = "B";
            this.btnDeptPresetB.UseVisualStyleBackColor = true;
            this.btnDeptPresetB.Click += new System.EventHandler(this.btnDeptPresetB_Click);
            // 
            // btnDeptPresetA
            // 
            this.btnDeptPresetA.Location = new System.Drawing.Point(8, 427);
            this.btnDeptPresetA.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeptPresetA.Name = "btnDeptPresetA";
            this.btnDeptPresetA.Size = new System.Drawing.Size(53, 28);
            this.btnDeptPresetA.TabIndex = 22;
            this.btnDeptPresetA.Text = "A";
            this.btnDeptPresetA.UseVisualStyleBackColor = true;
            this.btnDeptPresetA.Click += new System.EventHandler(this.btnDeptPresetA_Click);
            // 
            // optDeptsEnabled
            // 
            this.optDeptsEnabled.AutoSize = true;
            this.optDeptsEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.optDeptsEnabled.Checked = true;
            this.optDeptsEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optDeptsEnabled.Location = new System.Drawing.Point(8, 23);
            this.optDeptsEnabled.Margin = new System.Windows.Forms.Padding(4);
            this.optDeptsEnabled.Name = "optDeptsEnabled";
            this.optDeptsEnabled.Size = new System.Drawing.Size(82, 21);
            this.optDeptsEnabled.TabIndex = 21;
            this.optDeptsEnabled.Text = "Enabled";
            this.optDeptsEnabled.UseVisualStyleBackColor = true;
            this.optDeptsEnabled.CheckedChanged += new System.EventHandler(this.optDeptsEnabled_CheckedChanged);
            // 
            // directPaymentGroupBox
            // 
            this.directPaymentGroupBox.Controls.Add(this.directPaymentReversal);
            this.directPaymentGroupBox.Controls.Add(this.directPaymentAbort);
            this.directPaymentGroupBox.Controls.Add(this.directPaymentTransaction);
            this.directPaymentGroupBox.Controls.Add(this.directPaymentTextBox);
            this.directPaymentGroupBox.Location = new System.Drawing.Point(16, 495);
            this.directPaymentGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.directPaymentGroupBox.Name = "directPaymentGroupBox";
            this.directPaymentGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.directPaymentGroupBox.Size = new System.Drawing.Size(1047, 375);
            this.directPaymentGroupBox.TabIndex = 22;
            this.directPaymentGroupBox.TabStop = false;
            this.directPaymentGroupBox.Text = "Direct Payment";
            this.directPaymentGroupBox.Enter += new System.EventHandler(this.directPaymentGroupBox_Enter);
            // 
            // directPaymentAbort
            // 
            this.directPaymentAbort.Enabled = false;
            this.directPaymentAbort.Location = new System.Drawing.Point(925, 59);
            this.directPaymentAbort.Margin = new System.Windows.Forms.Padding(4);
            this.directPaymentAbort.Name = "directPaymentAbort";
            this.directPaymentAbort.Size = new System.Drawing.Size(100, 28);
            this.directPaymentAbort.TabIndex = 23;
            this.directPaymentAbort.Text = "Abort";
            this.directPaymentAbort.UseVisualStyleBackColor = true;
            this.directPaymentAbort.Click += new System.EventHandler(this.directPaymentAbort_Click);
            // 
            // directPaymentTransaction
            // 
            this.directPaymentTransaction.Enabled = false;
            this.directPaymentTransaction.Location = new System.Drawing.Point(925, 23);
            this.directPaymentTransaction.Margin = new System.Windows.Forms.Padding(4);
            this.directPaymentTransaction.Name = "directPaymentTransaction";
            this.directPaymentTransaction.Size = new System.Drawing.Size(100, 28);
            this.directPaymentTransaction.TabIndex = 17;
            this.directPaymentTransaction.Text = "Transaction";
            this.directPaymentTransaction.UseVisualStyleBackColor = true;
            this.directPaymentTransaction.Click += new System.EventHandler(this.directPaymentTransaction_Click);
            // 
            // directPaymentTextBox
            // 
            this.directPaymentTextBox.Location = new System.Drawing.Point(8, 23);
            this.directPaymentTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.directPaymentTextBox.Multiline = true;
            this.directPaymentTextBox.Name = "directPaymentTextBox";
            this.directPaymentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.directPaymentTextBox.Size = new System.Drawing.Size(894, 339);
            this.directPaymentTextBox.TabIndex = 23;
            // 
            // directPaymentReversal
            // 
            this.directPaymentReversal.Enabled = false;
            this.directPaymentReversal.Location = new System.Drawing.Point(925, 95);
            this.directPaymentReversal.Margin = new System.Windows.Forms.Padding(4);
            this.directPaymentReversal.Name = "reversal";
            this.directPaymentReversal.Size = new System.Drawing.Size(100, 28);
            this.directPaymentReversal.TabIndex = 24;
            this.directPaymentReversal.Text = "Reversal";
            this.directPaymentReversal.UseVisualStyleBackColor = true;
            this.directPaymentReversal.Click += new System.EventHandler(this.directPaymentReversal_Click);
            // 
            // ECR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 884);
            this.Controls.Add(this.directPaymentGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtLastMessage);
            this.Controls.Add(this.optMicrosMode);
            this.Controls.Add(this.btnAutoPopulate);
            this.Controls.Add(this.optAutoLock);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtReceiptFooter);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtReceiptHeader);
            this.Controls.Add(this.txtControlBoxId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grpOverrides);
            this.Controls.Add(this.TableList);
            this.Controls.Add(this.txtTableStatus);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ECR";
            this.Text = "Pay@Table ECR";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ECR_FormClosing);
            this.Load += new System.EventHandler(this.ECR_Load);
            this.grpOverrides.ResumeLayout(false);
            this.grpOverrides.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.directPaymentGroupBox.ResumeLayout(false);
            this.directPaymentGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtTableStatus;
        public System.Windows.Forms.ListBox TableList;
        private System.Windows.Forms.GroupBox grpOverrides;
        public System.Windows.Forms.CheckBox optOverrideResponseCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtControlBoxId;
        public System.Windows.Forms.TextBox txtReceiptHeader;
        public System.Windows.Forms.TextBox txtReceiptFooter;
        public System.Windows.Forms.CheckBox optAutoLock;
        private System.Windows.Forms.Button btnPause;
        public System.Windows.Forms.TextBox txtErrorText;
        private System.Windows.Forms.Button btnAutoPopulate;
        private System.Windows.Forms.Button btnToggleComms;
        public System.Windows.Forms.CheckBox optEmptyResponse;
        public System.Windows.Forms.CheckBox optMicrosMode;
        private System.Windows.Forms.TextBox txtLastMessage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.TreeView treeDepartments;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox optDeptsEnabled;
        private System.Windows.Forms.Button btnDeptPresetD;
        private System.Windows.Forms.Button btnDeptPresetC;
        private System.Windows.Forms.Button btnDeptPresetB;
        private System.Windows.Forms.Button btnDeptPresetA;
        private System.Windows.Forms.GroupBox directPaymentGroupBox;
        private System.Windows.Forms.TextBox directPaymentTextBox;
        private System.Windows.Forms.Button directPaymentTransaction;
        private System.Windows.Forms.Button directPaymentAbort;
        private System.Windows.Forms.Button directPaymentReversal;
    }
}
