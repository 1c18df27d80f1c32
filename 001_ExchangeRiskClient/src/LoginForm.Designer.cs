namespace ExchangeRiskClient
{
    partial class LoginForm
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
            this.l_account = new System.Windows.Forms.Label();
            this.tb_account = new System.Windows.Forms.TextBox();
            this.l_password = new System.Windows.Forms.Label();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.b_login = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.l_errnotice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // l_account
            // 
            this.l_account.AutoSize = true;
            this.l_account.Location = new System.Drawing.Point(40, 33);
            this.l_account.Name = "l_account";
            this.l_account.Size = new System.Drawing.Size(41, 12);
            this.l_account.Text = "账号：";
            // 
            // tb_account
            // 
            this.tb_account.Location = new System.Drawing.Point(96, 29);
            this.tb_account.Name = "tb_account";
            this.tb_account.Size = new System.Drawing.Size(160, 21);
            this.tb_account.TabIndex = 0;
            // 
            // l_password
            // 
            this.l_password.AutoSize = true;
            this.l_password.Location = new System.Drawing.Point(40, 69);
            this.l_password.Name = "l_password";
            this.l_password.Size = new System.Drawing.Size(41, 12);
            this.l_password.Text = "密码：";
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(96, 65);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(160, 21);
            this.tb_password.TabIndex = 1;
            // 
            // b_login
            // 
            this.b_login.Location = new System.Drawing.Point(96, 124);
            this.b_login.Name = "b_login";
            this.b_login.Size = new System.Drawing.Size(75, 25);
            this.b_login.TabIndex = 2;
            this.b_login.Text = "登录";
            this.b_login.UseVisualStyleBackColor = true;
            this.b_login.Click += new System.EventHandler(this.b_login_Click);
            // 
            // b_cancel
            // 
            this.b_cancel.Location = new System.Drawing.Point(181, 124);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(75, 25);
            this.b_cancel.TabIndex = 3;
            this.b_cancel.Text = "取消";
            this.b_cancel.UseVisualStyleBackColor = true;
            this.b_cancel.Click += new System.EventHandler(this.b_cancel_Click);
            // 
            // l_errnotice
            // 
            this.l_errnotice.AutoSize = true;
            this.l_errnotice.ForeColor = System.Drawing.Color.Red;
            this.l_errnotice.Location = new System.Drawing.Point(94, 100);
            this.l_errnotice.Name = "l_errnotice";
            this.l_errnotice.Size = new System.Drawing.Size(0, 12);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.b_login;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancel;
            this.ClientSize = new System.Drawing.Size(304, 176);
            this.Controls.Add(this.l_errnotice);
            this.Controls.Add(this.b_cancel);
            this.Controls.Add(this.b_login);
            this.Controls.Add(this.tb_password);
            this.Controls.Add(this.l_password);
            this.Controls.Add(this.tb_account);
            this.Controls.Add(this.l_account);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label l_account;
        private System.Windows.Forms.TextBox tb_account;
        private System.Windows.Forms.Label l_password;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.Button b_login;
        private System.Windows.Forms.Button b_cancel;
        private System.Windows.Forms.Label l_errnotice;
    }
}
