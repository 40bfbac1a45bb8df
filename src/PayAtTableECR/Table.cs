/*
 * Models one restaurant table as a Windows Forms window that holds its food order and payments,
 * with all amounts kept as whole hundredths of a SEK in long values. Food lines come from the
 * form's add-food controls or from AutoPopulate's fixed seed orders, and payments are added to the
 * public Payments list. AmountDue and VatTotals compute figures from the two lists. RenderTo and
 * ToString turn the same state into text for the status box and the window title. Each change ends
 * in UpdateStatus so the display follows the state, and CloseTable clears everything back to a
 * closed, empty table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PayAtTableECR
{
    public class Table : Form
    {
        public string TableId;
        /// <summary>
        /// Locked only in btnAddFood_Click, around building and adding a food line.
        /// </summary>
        private object updateLocker = new object();
        /// <summary>
        /// Set to true by adding food or by AutoPopulate, and set to false by CloseTable; ToString
        /// and RenderTo show this flag.
        /// </summary>
        public bool Open = false;
        /// <summary>
        /// Each Food holds Price in hundredths per unit, a decimal Quantity and a whole-percent
        /// VatRate; the line amount is Price times Quantity.
        /// </summary>
        public List<Food> FoodOrder = new List<Food>();
        /// <summary>
        /// Only Payment.Amount counts toward the paid total; Extra is shown by RenderTo but never
        /// added to it.
        /// </summary>
        public List<Payment> Payments = new List<Payment>();
        /// <summary>
        /// Shown in ToString as "W:" only while the table is open and the value is non-empty;
        /// CloseTable resets it to null.
        /// </summary>
        public string waiterId = null;
        public string ActiveTerminalId = null;
        public string department = "";
        public bool isSubTable = false;
        public bool inFetchTable = false;

        private IContainer components = null;
        private TextBox txtTableStatus;
        private Button btnAddFood;
        private GroupBox gbAddFood;
        private RadioButton foodRadio1;
        private RadioButton foodRadio2;
        private RadioButton foodRadio3;
        private RadioButton foodRadio5;
        private RadioButton foodRadio4;
        private Label label1;
        private NumericUpDown foodPrice1;
        private Label label5;
        private NumericUpDown foodPrice5;
        private Label label4;
        private NumericUpDown foodPrice4;
        private Label label3;
        private NumericUpDown foodPrice3;
        private Label label2;
        private NumericUpDown foodPrice2;
        private Label label6;
        private NumericUpDown foodQuantity;
        private Button btnReset;

        public Table(string tableId)
        {
            // TableId is assigned before the title is set, because ToString puts it into the
            // window text.
            TableId = tableId;
            InitializeComponent();
            this.Text = ToString();
        }

        /// <summary>
        /// Sums each line as (long)(Price * Quantity), which truncates toward zero per line, then
        /// subtracts every payment Amount; a null list counts as empty. Example: AutoPasta at 12500
        /// times 2.5 gives 31250. The result is negative when the payments exceed the order.
        /// </summary>
        public long AmountDue()
        {
            long total = 0;
            if (FoodOrder != null)
            {
                foreach (Food food in FoodOrder)
                {
                    total += (long)(food.Price * food.Quantity);
                }
            }
            long paid = 0;
            if (Payments != null)
            {
                foreach (Payment payment in Payments)
                {
                    paid += payment.Amount;
                }
            }
            return total - paid;
        }

        /// <summary>
        /// Returns the VAT contained in the gross line amounts, keyed by rate, as line * rate /
        /// (100 + rate) with integer division truncating each line separately. Example: 31250 at
        /// 12% gives 375000 / 112 = 3348, and 4500 times 2 at 25% gives 225000 / 125 = 1800. Rates
        /// with no food lines get no entry.
        /// </summary>
        public Dictionary<int, long> VatTotals()
        {
            Dictionary<int, long> totals = new Dictionary<int, long>();
            if (FoodOrder != null)
            {
                foreach (Food food in FoodOrder)
                {
                    long lineAmount = (long)(food.Price * food.Quantity);
                    if (totals.ContainsKey(food.VatRate))
                    {
                        totals[food.VatRate] += lineAmount * food.VatRate / (100 + food.VatRate);
                    }
                    else
                    {
                        totals.Add(food.VatRate, lineAmount * food.VatRate / (100 + food.VatRate));
                    }
                }
            }
            return totals;
        }

        /// <summary>
        /// Builds the order and payment sections first and prepends the header afterwards, since
        /// the header needs the totals that only the loops produce. The window title is also
        /// refreshed, so calling this keeps both displays in step.
        /// </summary>
        public void RenderTo(TextBox tb)
        {
            tb.Text = string.Empty;
            long total = 0;
            if (FoodOrder.Count > 0)
            {
                tb.Text += "Order:\r\n";
                foreach (Food food in FoodOrder)
                {
                    tb.Text += food.Quantity.ToString() + "x " + food.Name + " @ " + AmountFormat(food.Price) + " SEK\r\n";
                    total += (long)(food.Price * food.Quantity);
                }
                tb.Text += "TOTAL: " + AmountFormat(total) + " SEK\r\n";
            }
            long paid = 0;
            if (Payments.Count > 0)
            {
                tb.Text += "\r\nPayments:\r\n";
                foreach (Payment payment in Payments)
                {
                    tb.Text += payment.PaymentType + " " + AmountFormat(payment.Amount) + " SEK, extra = " + AmountFormat(payment.Extra) + " SEK\r\n";
                    paid += payment.Amount;
                }
                tb.Text += "PAID: " + AmountFormat(paid) + " SEK\r\n";
            }
            string header = "Table " + TableId + " is " + (Open ? "open" : "closed") + "\r\n";
            header += "Total: " + AmountFormat(total) + ", Paid: " + AmountFormat(paid) + ", Balance: " + AmountFormat(total - paid) + "\r\n";
            tb.Text = header + "\r\n" + tb.Text;
            this.Text = ToString();
        }

        /// <summary>
        /// Converts hundredths to a two-decimal string, e.g. 12500 gives 125.00. The F2 format uses
        /// the current culture's decimal separator.
        /// </summary>
        private string AmountFormat(long value)
        {
            return (value / 100m).ToString("F2");
        }

        private void UpdateStatus()
        {
            RenderTo(txtTableStatus);
        }

        /// <summary>
        /// Replaces both lists with new empty instances rather than clearing them, so any reference
        /// held to an old list keeps its old contents.
        /// </summary>
        public void CloseTable()
        {
            Open = false;
            waiterId = null;
            FoodOrder = new List<Food>();
            Payments = new List<Payment>();
            UpdateStatus();
        }

        public string Summary
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Produces, for example, "Table 3 [open W:7 F:1 P:1]" with the food and payment counts, or
        /// "Table 3 [closed]"; the counts are omitted while the table is closed.
        /// </summary>
        public override string ToString()
        {
            string result = "Table " + TableId + " [";
            if (Open)
            {
                result += "open";
                if (!string.IsNullOrEmpty(waiterId))
                {
                    result += " W:" + waiterId;
                }
                result += " F:" + FoodOrder.Count.ToString();
                result += " P:" + Payments.Count.ToString();
            }
            else
            {
                result += "closed";
            }
            result += "]";
            return result;
        }

        private void btnAddFood_Click(object sender, EventArgs e)
        {
            try
            {
                lock (updateLocker)
                {
                    // The checked radio button picks the name, price and VAT rate. Prices are the
                    // NumericUpDown value times 100, truncated to long, so 390.0 SEK becomes
                    // 39000; the first four items use 12% and the fifth uses 25%.
                    Food food = new Food();
                    if (foodRadio1.Checked)
                    {
                        food.Name = foodRadio1.Text;
                        food.Price = (long)(foodPrice1.Value * 100m);
                        food.VatRate = 12;
                    }
                    else if (foodRadio2.Checked)
                    {
                        food.Name = foodRadio2.Text;
                        food.Price = (long)(foodPrice2.Value * 100m);
                        food.VatRate = 12;
                    }
                    else if (foodRadio3.Checked)
                    {
                        food.Name = foodRadio3.Text;
                        food.Price = (long)(foodPrice3.Value * 100m);
                        food.VatRate = 12;
                    }
                    else if (foodRadio4.Checked)
                    {
                        food.Name = foodRadio4.Text;
                        food.Price = (long)(foodPrice4.Value * 100m);
                        food.VatRate = 12;
                    }
                    else if (foodRadio5.Checked)
                    {
                        food.Name = foodRadio5.Text;
                        food.Price = (long)(foodPrice5.Value * 100m);
                        food.VatRate = 25;
                    }
                    else
                    {
                        // When no radio button is checked, the line costs 100 (1.00 SEK) and its
                        // VAT rate is left unassigned.
                        food.Name = "Unknown food item";
                        food.Price = 100;
                    }
                    // Quantity keeps the control's one decimal place, so fractional quantities
                    // such as 2.5 are allowed.
                    food.Quantity = foodQuantity.Value;
                    FoodOrder.Add(food);
                    // Adding any food line marks the table open, even after CloseTable.
                    Open = true;
                    UpdateStatus();
                }
            }
            catch (Exception ex)
            {
                // Any exception from building the line is reported in a message box and no line is
                // added, so the form keeps running.
                MessageBox.Show("Exception: " + ex.Message);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            CloseTable();
            UpdateStatus();
        }

        private void Table_Load(object sender, EventArgs e)
        {
            // Renders when the form loads, so the status box shows the state set before the window
            // is first shown, e.g. by AutoPopulate.
            UpdateStatus();
        }

        /// <summary>
        /// CloseTable runs first, so the seed data replaces the current order and payments instead
        /// of adding to them. The orders are fixed per TableId, and any unmatched id gets two
        /// generic lines whose names include the id.
        /// </summary>
        public void AutoPopulate()
        {
            CloseTable();
            if (TableId == "1")
            {
                Open = true;
                FoodOrder.Add(new Food() { Name = "AutoPasta", Price = 12500, Quantity = 2.5m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "ÅåÆæØøÅåÄäÖö char test", Price = 4500, Quantity = 2m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "Ärtsoppa", Price = 7000, Quantity = 1m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "AutoCake", Price = 6800, Quantity = 2m, VatRate = 12 });
            }
            else if (TableId == "2")
            {
                Open = true;
                FoodOrder.Add(new Food() { Name = "AutoPizza", Price = 50000, Quantity = 3.5m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "AutoCider", Price = 4500, Quantity = 6m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "AUTO TEQUILA WITH BIG LETTERS AND LOTS OF WORDS", Price = 6500, Quantity = 0.5m, VatRate = 25 });
            }
            else if (TableId == "3")
            {
                Open = true;
                FoodOrder.Add(new Food() { Name = "AutoBurger", Price = 20000, Quantity = 1m, VatRate = 12 });
                // The payment equals the single 20000 burger line, so AmountDue for table "3" is
                // 0.
                Payments.Add(new Payment() { Amount = 20000, PaymentType = "cash", ReferenceNumber = "0", Extra = 0 });
            }
            else if (TableId == "4")
            {
                Open = true;
                FoodOrder.Add(new Food() { Name = "AutoPasta", Price = 12500, Quantity = 2.5m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "ÅåÆæØøÅåÄäÖö char test", Price = 4500, Quantity = 2m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "Ärtsoppa", Price = 7000, Quantity = 1m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "AutoCake", Price = 6800, Quantity = 2m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 1", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 2", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 3", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 4", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 5", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 6", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 7", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 8", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 9", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Fillet steak 10", Price = 22500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Pizza 1", Price = 9500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Pizza 2", Price = 9500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Pizza 3", Price = 9500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Pizza 4", Price = 9500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Pizza 5", Price = 9500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Hot chocolate", Price = 3000, Quantity = 4m, VatRate = 12 });
            }
            else if (TableId == "5/1")
            {
                Open = true;
                FoodOrder.Add(new Food() { Name = "AutoPasta", Price = 12500, Quantity = 2.5m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "ÅåÆæØøÅåÄäÖö char test", Price = 4500, Quantity = 2m, VatRate = 25 });
            }
            else if (TableId == "5/2")
            {
                Open = true;
                FoodOrder.Add(new Food() { Name = "Ärtsoppa", Price = 7000, Quantity = 1m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "AutoCake", Price = 6800, Quantity = 2m, VatRate = 12 });
            }
            else if (TableId == "6")
            {
                Open = true;
                FoodOrder.Add(new Food() { Name = "Yellowtail Sashimi", Price = 15500, Quantity = 1m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "Grillat rökt sidfläsk", Price = 8500, Quantity = 2m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "Entrecôte", Price = 46500, Quantity = 1m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "Oxfilé", Price = 44500, Quantity = 1m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "Lammasado", Price = 32000, Quantity = 1m, VatRate = 25 });
                FoodOrder.Add(new Food() { Name = "Achaval-Ferrer malbec", Price = 89000, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Kaffe", Price = 3200, Quantity = 3m, VatRate = 12 });
            }
            else
            {
                Open = true;
                // Example: id "7" gives one 9500 food line and two 3500 drinks, so AmountDue is
                // 16500.
                FoodOrder.Add(new Food() { Name = "Generic food t" + TableId, Price = 9500, Quantity = 1m, VatRate = 12 });
                FoodOrder.Add(new Food() { Name = "Generic drink t" + TableId, Price = 3500, Quantity = 2m, VatRate = 12 });
            }
            UpdateStatus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and event wiring. The quantity control ranges from 0.1 to 10000 with
        /// one decimal place, and each price control ranges from 1 to 100000 SEK. Only
        /// btnAddFood_Click reads the prices, through the radio button that is checked at the time.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTableStatus = new System.Windows.Forms.TextBox();
            this.btnAddFood = new System.Windows.Forms.Button();
            this.gbAddFood = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.foodQuantity = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.foodPrice5 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.foodPrice4 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.foodPrice3 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.foodPrice2 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.foodPrice1 = new System.Windows.Forms.NumericUpDown();
            this.foodRadio5 = new System.Windows.Forms.RadioButton();
            this.foodRadio4 = new System.Windows.Forms.RadioButton();
            this.foodRadio3 = new System.Windows.Forms.RadioButton();
            this.foodRadio2 = new System.Windows.Forms.RadioButton();
            this.foodRadio1 = new System.Windows.Forms.RadioButton();
            this.btnReset = new System.Windows.Forms.Button();
            this.gbAddFood.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.foodQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTableStatus
            // 
            this.txtTableStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.txtTableStatus.Location = new System.Drawing.Point(12, 12);
            this.txtTableStatus.Multiline = true;
            this.txtTableStatus.Name = "txtTableStatus";
            this.txtTableStatus.ReadOnly = true;
            this.txtTableStatus.Size = new System.Drawing.Size(213, 353);
            this.txtTableStatus.TabIndex = 3;
            // 
            // btnAddFood
            // 
            this.btnAddFood.Location = new System.Drawing.Point(6, 138);
            this.btnAddFood.Name = "btnAddFood";
            this.btnAddFood.Size = new System.Drawing.Size(58, 23);
            this.btnAddFood.TabIndex = 7;
            this.btnAddFood.Text = "Add";
            this.btnAddFood.UseVisualStyleBackColor = true;
            this.btnAddFood.Click += new System.EventHandler(this.btnAddFood_Click);
            // 
            // gbAddFood
            // 
            this.gbAddFood.Controls.Add(this.label6);
            this.gbAddFood.Controls.Add(this.foodQuantity);
            this.gbAddFood.Controls.Add(this.label5);
            this.gbAddFood.Controls.Add(this.foodPrice5);
            this.gbAddFood.Controls.Add(this.label4);
            this.gbAddFood.Controls.Add(this.foodPrice4);
            this.gbAddFood.Controls.Add(this.label3);
            this.gbAddFood.Controls.Add(this.foodPrice3);
            this.gbAddFood.Controls.Add(this.label2);
            this.gbAddFood.Controls.Add(this.foodPrice2);
            this.gbAddFood.Controls.Add(this.label1);
            this.gbAddFood.Controls.Add(this.foodPrice1);
            this.gbAddFood.Controls.Add(this.foodRadio5);
            this.gbAddFood.Controls.Add(this.foodRadio4);
            this.gbAddFood.Controls.Add(this.foodRadio3);
            this.gbAddFood.Controls.Add(this.foodRadio2);
            this.gbAddFood.Controls.Add(this.foodRadio1);
            this.gbAddFood.Controls.Add(this.btnAddFood);
            this.gbAddFood.Location = new System.Drawing.Point(240, 195);
            this.gbAddFood.Name = "gbAddFood";
            this.gbAddFood.Size = new System.Drawing.Size(221, 167);
            this.gbAddFood.TabIndex = 8;
            this.gbAddFood.TabStop = false;
            this.gbAddFood.Text = "Add food";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(72, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Quantity";
            // 
            // foodQuantity
            // 
            this.foodQuantity.DecimalPlaces = 1;
            this.foodQuantity.Location = new System.Drawing.Point(124, 141);
            this.foodQuantity.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.foodQuantity.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.foodQuantity.Name = "foodQuantity";
            this.foodQuantity.Size = new System.Drawing.Size(57, 20);
            this.foodQuantity.TabIndex = 17;
            this.foodQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.foodQuantity.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(187, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "SEK";
            // 
            // foodPrice5
            // 
            this.foodPrice5.DecimalPlaces = 1;
            this.foodPrice5.Location = new System.Drawing.Point(124, 108);
            this.foodPrice5.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.foodPrice5.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.foodPrice5.Name = "foodPrice5";
            this.foodPrice5.Size = new System.Drawing.Size(57, 20);
            this.foodPrice5.TabIndex = 24;
            this.foodPrice5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.foodPrice5.Value = new decimal(new int[] { 45, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(187, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "SEK";
            // 
            // foodPrice4
            // 
            this.foodPrice4.DecimalPlaces = 1;
            this.foodPrice4.Location = new System.Drawing.Point(124, 85);
            this.foodPrice4.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.foodPrice4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.foodPrice4.Name = "foodPrice4";
            this.foodPrice4.Size = new System.Drawing.Size(57, 20);
            this.foodPrice4.TabIndex = 22;
            this.foodPrice4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.foodPrice4.Value = new decimal(new int[] { 150, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(187, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "SEK";
            // 
            // foodPrice3
            // 
            this.foodPrice3.DecimalPlaces = 1;
            this.foodPrice3.Location = new System.Drawing.Point(124, 62);
            this.foodPrice3.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.foodPrice3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.foodPrice3.Name = "foodPrice3";
            this.foodPrice3.Size = new System.Drawing.Size(57, 20);
            this.foodPrice3.TabIndex = 20;
            this.foodPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.foodPrice3.Value = new decimal(new int[] { 70, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(187, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "SEK";
            // 
            // foodPrice2
            // 
            this.foodPrice2.DecimalPlaces = 1;
            this.foodPrice2.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.foodPrice2.Location = new System.Drawing.Point(124, 39);
            this.foodPrice2.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.foodPrice2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.foodPrice2.Name = "foodPrice2";
            this.foodPrice2.Size = new System.Drawing.Size(57, 20);
            this.foodPrice2.TabIndex = 18;
            this.foodPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.foodPrice2.Value = new decimal(new int[] { 180, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(187, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "SEK";
            // 
            // foodPrice1
            // 
            this.foodPrice1.DecimalPlaces = 1;
            this.foodPrice1.Increment = new decimal(new int[] { 15, 0, 0, 0 });
            this.foodPrice1.Location = new System.Drawing.Point(124, 16);
            this.foodPrice1.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.foodPrice1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.foodPrice1.Name = "foodPrice1";
            this.foodPrice1.Size = new System.Drawing.Size(57, 20);
            this.foodPrice1.TabIndex = 16;
            this.foodPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.foodPrice1.Value = new decimal(new int[] { 390, 0, 0, 0 });
            // 
            // foodRadio5
            // 
            this.foodRadio5.AutoSize = true;
            this.foodRadio5.Location = new System.Drawing.Point(6, 108);
            this.foodRadio5.Name = "foodRadio5";
            this.foodRadio5.Size = new System.Drawing.Size(74, 17);
            this.foodRadio5.TabIndex = 12;
            this.foodRadio5.Text = "Mackmyra";
            this.foodRadio5.UseVisualStyleBackColor = true;
            // 
            // foodRadio4
            // 
            this.foodRadio4.AutoSize = true;
            this.foodRadio4.Location = new System.Drawing.Point(6, 85);
            this.foodRadio4.Name = "foodRadio4";
            this.foodRadio4.Size = new System.Drawing.Size(88, 17);
            this.foodRadio4.TabIndex = 11;
            this.foodRadio4.Text = "Prinsesstårta ";
            this.foodRadio4.UseVisualStyleBackColor = true;
            // 
            // foodRadio3
            // 
            this.foodRadio3.AutoSize = true;
            this.foodRadio3.Location = new System.Drawing.Point(6, 62);
            this.foodRadio3.Name = "foodRadio3";
            this.foodRadio3.Size = new System.Drawing.Size(101, 17);
            this.foodRadio3.TabIndex = 10;
            this.foodRadio3.Text = "Ärtsoppa";
            this.foodRadio3.UseVisualStyleBackColor = true;
            // 
            // foodRadio2
            // 
            this.foodRadio2.AutoSize = true;
            this.foodRadio2.Location = new System.Drawing.Point(6, 39);
            this.foodRadio2.Name = "foodRadio2";
            this.foodRadio2.Size = new System.Drawing.Size(69, 17);
            this.foodRadio2.TabIndex = 9;
            this.foodRadio2.Text = "Svärdfisk";
            this.foodRadio2.UseVisualStyleBackColor = true;
            // 
            // foodRadio1
            // 
            this.foodRadio1.AutoSize = true;
            this.foodRadio1.Checked = true;
            this.foodRadio1.Location = new System.Drawing.Point(6, 16);
            this.foodRadio1.Name = "foodRadio1";
            this.foodRadio1.Size = new System.Drawing.Size(88, 17);
            this.foodRadio1.TabIndex = 8;
            this.foodRadio1.TabStop = true;
            this.foodRadio1.Text = "Surströmming";
            this.foodRadio1.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(240, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 9;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // Table
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 377);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.gbAddFood);
            this.Controls.Add(this.txtTableStatus);
            this.Name = "Table";
            this.Text = "Table";
            this.Load += new System.EventHandler(this.Table_Load);
            this.gbAddFood.ResumeLayout(false);
            this.gbAddFood.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.foodQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.foodPrice1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
