namespace ExchangeRiskClient
{
    partial class TradeMemberFourceCLose_Form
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            ChartContractCardColorTable chartContractCardColorTable1 = new ChartContractCardColorTable();
            ChartContractCardColorTable chartContractCardColorTable2 = new ChartContractCardColorTable();
            this.gb_holdorder = new System.Windows.Forms.GroupBox();
            this.dgv_holdorder = new System.Windows.Forms.DataGridView();
            this.gb_order_sell = new System.Windows.Forms.GroupBox();
            this.ccc_order_sell = new ChartContractCard();
            this.gb_order = new System.Windows.Forms.GroupBox();
            this.b_lastprice = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_price = new System.Windows.Forms.NumericUpDown();
            this.rb_close_sell = new System.Windows.Forms.RadioButton();
            this.rb_close_buy = new System.Windows.Forms.RadioButton();
            this.rb_close_all = new System.Windows.Forms.RadioButton();
            this.b_fource_close = new System.Windows.Forms.Button();
            this.nud_qty = new System.Windows.Forms.NumericUpDown();
            this.l_qty = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_contract = new System.Windows.Forms.ComboBox();
            this.l_contract = new System.Windows.Forms.Label();
            this.gb_funds = new System.Windows.Forms.GroupBox();
            this.p_risk = new System.Windows.Forms.Panel();
            this.l_risk_value = new System.Windows.Forms.Label();
            this.l_risk = new System.Windows.Forms.Label();
            this.tb_account = new System.Windows.Forms.TextBox();
            this.l_umg_value = new System.Windows.Forms.Label();
            this.l_umg = new System.Windows.Forms.Label();
            this.l_currights_value = new System.Windows.Forms.Label();
            this.l_currights = new System.Windows.Forms.Label();
            this.l_customer_value = new System.Windows.Forms.Label();
            this.b_refresh = new System.Windows.Forms.Button();
            this.l_customer = new System.Windows.Forms.Label();
            this.gb_order_buy = new System.Windows.Forms.GroupBox();
            this.ccc_order_buy = new ChartContractCard();
            this.gb_holdorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_holdorder)).BeginInit();
            this.gb_order_sell.SuspendLayout();
            this.gb_order.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_qty)).BeginInit();
            this.gb_funds.SuspendLayout();
            this.p_risk.SuspendLayout();
            this.gb_order_buy.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_holdorder
            // 
            this.gb_holdorder.Controls.Add(this.dgv_holdorder);
            this.gb_holdorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_holdorder.Location = new System.Drawing.Point(0, 78);
            this.gb_holdorder.Name = "gb_holdorder";
            this.gb_holdorder.Size = new System.Drawing.Size(878, 112);
            this.gb_holdorder.TabIndex = 0;
            this.gb_holdorder.TabStop = false;
            this.gb_holdorder.Text = "持货汇总";
            // 
            // dgv_holdorder
            // 
            this.dgv_holdorder.AllowUserToAddRows = false;
            this.dgv_holdorder.AllowUserToDeleteRows = false;
            this.dgv_holdorder.AllowUserToOrderColumns = true;
            this.dgv_holdorder.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Menu;
            this.dgv_holdorder.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_holdorder.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.dgv_holdorder.BackgroundColor = System.Drawing.Color.White;
            this.dgv_holdorder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_holdorder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_holdorder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_holdorder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_holdorder.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_holdorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_holdorder.Location = new System.Drawing.Point(3, 17);
            this.dgv_holdorder.Margin = new System.Windows.Forms.Padding(0);
            this.dgv_holdorder.MultiSelect = false;
            this.dgv_holdorder.Name = "dgv_holdorder";
            this.dgv_holdorder.ReadOnly = true;
            this.dgv_holdorder.RowHeadersVisible = false;
            this.dgv_holdorder.RowHeadersWidth = 40;
            this.dgv_holdorder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv_holdorder.RowTemplate.Height = 23;
            this.dgv_holdorder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_holdorder.Size = new System.Drawing.Size(872, 92);
            this.dgv_holdorder.TabIndex = 7;
            this.dgv_holdorder.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_holdorder_CellMouseDown);
            this.dgv_holdorder.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv_holdorder_CellPainting);
            // 
            // gb_order_sell
            // 
            this.gb_order_sell.Controls.Add(this.ccc_order_sell);
            this.gb_order_sell.Dock = System.Windows.Forms.DockStyle.Left;
            this.gb_order_sell.Location = new System.Drawing.Point(0, 190);
            this.gb_order_sell.Name = "gb_order_sell";
            this.gb_order_sell.Size = new System.Drawing.Size(244, 395);
            this.gb_order_sell.TabIndex = 1;
            this.gb_order_sell.TabStop = false;
            this.gb_order_sell.Text = "卖出委托";
            // 
            // ccc_order_sell
            // 
            this.ccc_order_sell.BackColor = System.Drawing.Color.Black;
            chartContractCardColorTable1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            chartContractCardColorTable1.BorderWidth = 1F;
            chartContractCardColorTable1.CommonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            chartContractCardColorTable1.CommonFontSize = 10F;
            chartContractCardColorTable1.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(230)))), ((int)(((byte)(0)))));
            chartContractCardColorTable1.QquantityColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(138)))));
            chartContractCardColorTable1.RowHeight = 22;
            chartContractCardColorTable1.Title_FontSize = 11F;
            chartContractCardColorTable1.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(136)))));
            chartContractCardColorTable1.UpColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ccc_order_sell.ColorTable = chartContractCardColorTable1;
            this.ccc_order_sell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccc_order_sell.IsShowBuyPrice = false;
            this.ccc_order_sell.IsShowContractName = true;
            this.ccc_order_sell.IsShowContractPrice = false;
            this.ccc_order_sell.IsShowOrderPrice = true;
            this.ccc_order_sell.IsShowPriceDetatil = false;
            this.ccc_order_sell.IsShowRightMenu = false;
            this.ccc_order_sell.IsShowSellPrice = true;
            this.ccc_order_sell.Location = new System.Drawing.Point(3, 17);
            this.ccc_order_sell.Margin = new System.Windows.Forms.Padding(0);
            this.ccc_order_sell.Name = "ccc_order_sell";
            this.ccc_order_sell.Size = new System.Drawing.Size(238, 375);
            this.ccc_order_sell.TabIndex = 0;
            this.ccc_order_sell.SubmitOrderEvent += new ChartContractCard.Del_SubmitOrder(this.ccc_order_sell_SubmitOrderEvent);
            // 
            // gb_order
            // 
            this.gb_order.Controls.Add(this.b_lastprice);
            this.gb_order.Controls.Add(this.label2);
            this.gb_order.Controls.Add(this.nud_price);
            this.gb_order.Controls.Add(this.rb_close_sell);
            this.gb_order.Controls.Add(this.rb_close_buy);
            this.gb_order.Controls.Add(this.rb_close_all);
            this.gb_order.Controls.Add(this.b_fource_close);
            this.gb_order.Controls.Add(this.nud_qty);
            this.gb_order.Controls.Add(this.l_qty);
            this.gb_order.Controls.Add(this.label1);
            this.gb_order.Controls.Add(this.cb_contract);
            this.gb_order.Controls.Add(this.l_contract);
            this.gb_order.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_order.Location = new System.Drawing.Point(244, 190);
            this.gb_order.Name = "gb_order";
            this.gb_order.Size = new System.Drawing.Size(390, 395);
            this.gb_order.TabIndex = 2;
            this.gb_order.TabStop = false;
            this.gb_order.Text = "强平操作";
            // 
            // b_lastprice
            // 
            this.b_lastprice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.b_lastprice.Location = new System.Drawing.Point(263, 251);
            this.b_lastprice.Name = "b_lastprice";
            this.b_lastprice.Size = new System.Drawing.Size(65, 24);
            this.b_lastprice.TabIndex = 46;
            this.b_lastprice.Text = "最新价";
            this.b_lastprice.UseVisualStyleBackColor = true;
            this.b_lastprice.Click += new System.EventHandler(this.b_lastprice_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(72, 257);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 45;
            this.label2.Text = "委托价";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.UseMnemonic = false;
            // 
            // nud_price
            // 
            this.nud_price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_price.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.nud_price.Location = new System.Drawing.Point(119, 248);
            this.nud_price.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nud_price.Name = "nud_price";
            this.nud_price.Size = new System.Drawing.Size(138, 30);
            this.nud_price.TabIndex = 44;
            this.nud_price.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rb_close_sell
            // 
            this.rb_close_sell.AutoSize = true;
            this.rb_close_sell.Location = new System.Drawing.Point(224, 130);
            this.rb_close_sell.Name = "rb_close_sell";
            this.rb_close_sell.Size = new System.Drawing.Size(47, 16);
            this.rb_close_sell.TabIndex = 15;
            this.rb_close_sell.Text = "平卖";
            this.rb_close_sell.UseVisualStyleBackColor = true;
            // 
            // rb_close_buy
            // 
            this.rb_close_buy.AutoSize = true;
            this.rb_close_buy.Checked = true;
            this.rb_close_buy.Location = new System.Drawing.Point(136, 130);
            this.rb_close_buy.Name = "rb_close_buy";
            this.rb_close_buy.Size = new System.Drawing.Size(47, 16);
            this.rb_close_buy.TabIndex = 14;
            this.rb_close_buy.TabStop = true;
            this.rb_close_buy.Text = "平买";
            this.rb_close_buy.UseVisualStyleBackColor = true;
            this.rb_close_buy.CheckedChanged += new System.EventHandler(this.rb_close_buy_CheckedChanged);
            // 
            // rb_close_all
            // 
            this.rb_close_all.AutoSize = true;
            this.rb_close_all.Location = new System.Drawing.Point(136, 97);
            this.rb_close_all.Name = "rb_close_all";
            this.rb_close_all.Size = new System.Drawing.Size(47, 16);
            this.rb_close_all.TabIndex = 13;
            this.rb_close_all.Text = "双平";
            this.rb_close_all.UseVisualStyleBackColor = true;
            this.rb_close_all.Visible = false;
            // 
            // b_fource_close
            // 
            this.b_fource_close.BackColor = System.Drawing.Color.Red;
            this.b_fource_close.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.b_fource_close.ForeColor = System.Drawing.Color.Yellow;
            this.b_fource_close.Location = new System.Drawing.Point(106, 311);
            this.b_fource_close.Margin = new System.Windows.Forms.Padding(0);
            this.b_fource_close.Name = "b_fource_close";
            this.b_fource_close.Size = new System.Drawing.Size(151, 60);
            this.b_fource_close.TabIndex = 9;
            this.b_fource_close.Text = "强平";
            this.b_fource_close.UseVisualStyleBackColor = false;
            this.b_fource_close.Click += new System.EventHandler(this.b_fource_close_Click);
            // 
            // nud_qty
            // 
            this.nud_qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_qty.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.nud_qty.Location = new System.Drawing.Point(119, 188);
            this.nud_qty.Name = "nud_qty";
            this.nud_qty.Size = new System.Drawing.Size(138, 30);
            this.nud_qty.TabIndex = 7;
            this.nud_qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // l_qty
            // 
            this.l_qty.AutoSize = true;
            this.l_qty.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_qty.ForeColor = System.Drawing.Color.Black;
            this.l_qty.Location = new System.Drawing.Point(63, 197);
            this.l_qty.Name = "l_qty";
            this.l_qty.Size = new System.Drawing.Size(53, 12);
            this.l_qty.TabIndex = 8;
            this.l_qty.Text = "强平数量";
            this.l_qty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.l_qty.UseMnemonic = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(58, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 22);
            this.label1.TabIndex = 5;
            this.label1.Text = "平仓方式";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_contract
            // 
            this.cb_contract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_contract.Location = new System.Drawing.Point(119, 60);
            this.cb_contract.Name = "cb_contract";
            this.cb_contract.Size = new System.Drawing.Size(190, 20);
            this.cb_contract.TabIndex = 4;
            this.cb_contract.SelectedIndexChanged += new System.EventHandler(this.cb_contract_SelectedIndexChanged);
            // 
            // l_contract
            // 
            this.l_contract.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_contract.ForeColor = System.Drawing.Color.Black;
            this.l_contract.Location = new System.Drawing.Point(58, 59);
            this.l_contract.Name = "l_contract";
            this.l_contract.Size = new System.Drawing.Size(58, 22);
            this.l_contract.TabIndex = 3;
            this.l_contract.Text = "商品名称";
            this.l_contract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gb_funds
            // 
            this.gb_funds.Controls.Add(this.p_risk);
            this.gb_funds.Controls.Add(this.tb_account);
            this.gb_funds.Controls.Add(this.l_umg_value);
            this.gb_funds.Controls.Add(this.l_umg);
            this.gb_funds.Controls.Add(this.l_currights_value);
            this.gb_funds.Controls.Add(this.l_currights);
            this.gb_funds.Controls.Add(this.l_customer_value);
            this.gb_funds.Controls.Add(this.b_refresh);
            this.gb_funds.Controls.Add(this.l_customer);
            this.gb_funds.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_funds.Location = new System.Drawing.Point(0, 0);
            this.gb_funds.Name = "gb_funds";
            this.gb_funds.Size = new System.Drawing.Size(878, 78);
            this.gb_funds.TabIndex = 3;
            this.gb_funds.TabStop = false;
            this.gb_funds.Text = "交易会员资料";
            // 
            // p_risk
            // 
            this.p_risk.Controls.Add(this.l_risk_value);
            this.p_risk.Controls.Add(this.l_risk);
            this.p_risk.Location = new System.Drawing.Point(598, 13);
            this.p_risk.Name = "p_risk";
            this.p_risk.Size = new System.Drawing.Size(159, 58);
            this.p_risk.TabIndex = 16;
            // 
            // l_risk_value
            // 
            this.l_risk_value.AutoSize = true;
            this.l_risk_value.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_risk_value.Location = new System.Drawing.Point(7, 34);
            this.l_risk_value.Name = "l_risk_value";
            this.l_risk_value.Size = new System.Drawing.Size(80, 15);
            this.l_risk_value.TabIndex = 14;
            this.l_risk_value.Text = "当前资产:";
            // 
            // l_risk
            // 
            this.l_risk.AutoSize = true;
            this.l_risk.Location = new System.Drawing.Point(8, 12);
            this.l_risk.Name = "l_risk";
            this.l_risk.Size = new System.Drawing.Size(53, 12);
            this.l_risk.TabIndex = 1;
            this.l_risk.Text = "风险率：";
            // 
            // tb_account
            // 
            this.tb_account.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_account.Location = new System.Drawing.Point(24, 48);
            this.tb_account.Name = "tb_account";
            this.tb_account.Size = new System.Drawing.Size(71, 24);
            this.tb_account.TabIndex = 15;
            // 
            // l_umg_value
            // 
            this.l_umg_value.AutoSize = true;
            this.l_umg_value.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_umg_value.Location = new System.Drawing.Point(444, 48);
            this.l_umg_value.Name = "l_umg_value";
            this.l_umg_value.Size = new System.Drawing.Size(80, 15);
            this.l_umg_value.TabIndex = 13;
            this.l_umg_value.Text = "当前资产:";
            // 
            // l_umg
            // 
            this.l_umg.AutoSize = true;
            this.l_umg.Location = new System.Drawing.Point(445, 26);
            this.l_umg.Name = "l_umg";
            this.l_umg.Size = new System.Drawing.Size(35, 12);
            this.l_umg.TabIndex = 12;
            this.l_umg.Text = "占用:";
            // 
            // l_currights_value
            // 
            this.l_currights_value.AutoSize = true;
            this.l_currights_value.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_currights_value.Location = new System.Drawing.Point(271, 51);
            this.l_currights_value.Name = "l_currights_value";
            this.l_currights_value.Size = new System.Drawing.Size(80, 15);
            this.l_currights_value.TabIndex = 11;
            this.l_currights_value.Text = "当前资产:";
            // 
            // l_currights
            // 
            this.l_currights.AutoSize = true;
            this.l_currights.Location = new System.Drawing.Point(272, 26);
            this.l_currights.Name = "l_currights";
            this.l_currights.Size = new System.Drawing.Size(35, 12);
            this.l_currights.TabIndex = 10;
            this.l_currights.Text = "资产:";
            // 
            // l_customer_value
            // 
            this.l_customer_value.AutoSize = true;
            this.l_customer_value.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_customer_value.Location = new System.Drawing.Point(101, 51);
            this.l_customer_value.Name = "l_customer_value";
            this.l_customer_value.Size = new System.Drawing.Size(80, 15);
            this.l_customer_value.TabIndex = 9;
            this.l_customer_value.Text = "客户信息:";
            // 
            // b_refresh
            // 
            this.b_refresh.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.b_refresh.ForeColor = System.Drawing.Color.Black;
            this.b_refresh.Location = new System.Drawing.Point(799, 39);
            this.b_refresh.Margin = new System.Windows.Forms.Padding(0);
            this.b_refresh.Name = "b_refresh";
            this.b_refresh.Size = new System.Drawing.Size(70, 27);
            this.b_refresh.TabIndex = 8;
            this.b_refresh.Text = "刷新";
            this.b_refresh.UseVisualStyleBackColor = true;
            this.b_refresh.Click += new System.EventHandler(this.b_refresh_Click);
            // 
            // l_customer
            // 
            this.l_customer.AutoSize = true;
            this.l_customer.Location = new System.Drawing.Point(22, 26);
            this.l_customer.Name = "l_customer";
            this.l_customer.Size = new System.Drawing.Size(59, 12);
            this.l_customer.TabIndex = 0;
            this.l_customer.Text = "客户信息:";
            // 
            // gb_order_buy
            // 
            this.gb_order_buy.Controls.Add(this.ccc_order_buy);
            this.gb_order_buy.Dock = System.Windows.Forms.DockStyle.Right;
            this.gb_order_buy.Location = new System.Drawing.Point(634, 190);
            this.gb_order_buy.Name = "gb_order_buy";
            this.gb_order_buy.Size = new System.Drawing.Size(244, 395);
            this.gb_order_buy.TabIndex = 16;
            this.gb_order_buy.TabStop = false;
            this.gb_order_buy.Text = "买入委托";
            // 
            // ccc_order_buy
            // 
            this.ccc_order_buy.BackColor = System.Drawing.Color.Black;
            chartContractCardColorTable2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            chartContractCardColorTable2.BorderWidth = 1F;
            chartContractCardColorTable2.CommonColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            chartContractCardColorTable2.CommonFontSize = 10F;
            chartContractCardColorTable2.DownColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(230)))), ((int)(((byte)(0)))));
            chartContractCardColorTable2.QquantityColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(138)))));
            chartContractCardColorTable2.RowHeight = 22;
            chartContractCardColorTable2.Title_FontSize = 11F;
            chartContractCardColorTable2.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(248)))), ((int)(((byte)(136)))));
            chartContractCardColorTable2.UpColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ccc_order_buy.ColorTable = chartContractCardColorTable2;
            this.ccc_order_buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ccc_order_buy.IsShowBuyPrice = true;
            this.ccc_order_buy.IsShowContractName = true;
            this.ccc_order_buy.IsShowContractPrice = false;
            this.ccc_order_buy.IsShowOrderPrice = true;
            this.ccc_order_buy.IsShowPriceDetatil = false;
            this.ccc_order_buy.IsShowRightMenu = false;
            this.ccc_order_buy.IsShowSellPrice = false;
            this.ccc_order_buy.Location = new System.Drawing.Point(3, 17);
            this.ccc_order_buy.Margin = new System.Windows.Forms.Padding(0);
            this.ccc_order_buy.Name = "ccc_order_buy";
            this.ccc_order_buy.Size = new System.Drawing.Size(238, 375);
            this.ccc_order_buy.TabIndex = 0;
            this.ccc_order_buy.SubmitOrderEvent += new ChartContractCard.Del_SubmitOrder(this.ccc_order_buy_SubmitOrderEvent);
            // 
            // TradeMemberFourceCLose_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 585);
            this.Controls.Add(this.gb_order);
            this.Controls.Add(this.gb_order_buy);
            this.Controls.Add(this.gb_order_sell);
            this.Controls.Add(this.gb_holdorder);
            this.Controls.Add(this.gb_funds);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TradeMemberFourceCLose_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "强平交易会员";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TradeMemberFourceCLose_Form_FormClosing);
            this.Load += new System.EventHandler(this.TradeMemberFourceCLose_Form_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TradeMemberFourceCLose_Form_KeyPress);
            this.gb_holdorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_holdorder)).EndInit();
            this.gb_order_sell.ResumeLayout(false);
            this.gb_order.ResumeLayout(false);
            this.gb_order.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_qty)).EndInit();
            this.gb_funds.ResumeLayout(false);
            this.gb_funds.PerformLayout();
            this.p_risk.ResumeLayout(false);
            this.p_risk.PerformLayout();
            this.gb_order_buy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_holdorder;
        private System.Windows.Forms.GroupBox gb_order_sell;
        private System.Windows.Forms.GroupBox gb_order;
        private System.Windows.Forms.DataGridView dgv_holdorder;
        private System.Windows.Forms.GroupBox gb_funds;
        private System.Windows.Forms.Label l_customer;
        private System.Windows.Forms.Label l_risk;
        private System.Windows.Forms.Button b_refresh;
        private System.Windows.Forms.Label l_customer_value;
        private System.Windows.Forms.Label l_currights;
        private System.Windows.Forms.Label l_currights_value;
        private System.Windows.Forms.Label l_umg_value;
        private System.Windows.Forms.Label l_umg;
        private System.Windows.Forms.Label l_risk_value;
        private System.Windows.Forms.TextBox tb_account;
        private ChartContractCard ccc_order_sell;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_contract;
        private System.Windows.Forms.Label l_contract;
        private System.Windows.Forms.Button b_fource_close;
        private System.Windows.Forms.NumericUpDown nud_qty;
        private System.Windows.Forms.Label l_qty;
        private System.Windows.Forms.RadioButton rb_close_sell;
        private System.Windows.Forms.RadioButton rb_close_buy;
        private System.Windows.Forms.RadioButton rb_close_all;
        private System.Windows.Forms.GroupBox gb_order_buy;
        private ChartContractCard ccc_order_buy;
        private System.Windows.Forms.Button b_lastprice;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nud_price;
        private System.Windows.Forms.Panel p_risk;
    }
}
