namespace Tra_Cuu_Dia_Chi
{
    partial class Form_Dia_Chi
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Dia_Chi));
            this.label1 = new System.Windows.Forms.Label();
            this.cboCapDiaChi = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.richTextBox_tinh = new System.Windows.Forms.RichTextBox();
            this.richTextBox_PhuongXa = new System.Windows.Forms.RichTextBox();
            this.richTextBox_QuanHuyen = new System.Windows.Forms.RichTextBox();
            this.richTextBox_thong_tin = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_loc_tinh = new System.Windows.Forms.TextBox();
            this.txt_loc_huyen = new System.Windows.Forms.TextBox();
            this.txt_loc_xa = new System.Windows.Forms.TextBox();
            this.label_ver = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(336, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(348, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "TRA CỨU ĐỊA CHỈ HÀNH CHÍNH";
            // 
            // cboCapDiaChi
            // 
            this.cboCapDiaChi.FormattingEnabled = true;
            this.cboCapDiaChi.Items.AddRange(new object[] {
            "Địa chỉ 2 cấp",
            "Địa chỉ 3 cấp"});
            this.cboCapDiaChi.Location = new System.Drawing.Point(87, 44);
            this.cboCapDiaChi.Name = "cboCapDiaChi";
            this.cboCapDiaChi.Size = new System.Drawing.Size(178, 21);
            this.cboCapDiaChi.TabIndex = 1;
            this.cboCapDiaChi.SelectedIndexChanged += new System.EventHandler(this.cboCapDiaChi_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Tìm tỉnh theo";
            // 
            // richTextBox_tinh
            // 
            this.richTextBox_tinh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.richTextBox_tinh.Location = new System.Drawing.Point(16, 103);
            this.richTextBox_tinh.Name = "richTextBox_tinh";
            this.richTextBox_tinh.Size = new System.Drawing.Size(155, 446);
            this.richTextBox_tinh.TabIndex = 3;
            this.richTextBox_tinh.Text = "";
            this.richTextBox_tinh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_tinh_MouseClick);
            // 
            // richTextBox_PhuongXa
            // 
            this.richTextBox_PhuongXa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.richTextBox_PhuongXa.Location = new System.Drawing.Point(410, 103);
            this.richTextBox_PhuongXa.Name = "richTextBox_PhuongXa";
            this.richTextBox_PhuongXa.Size = new System.Drawing.Size(216, 446);
            this.richTextBox_PhuongXa.TabIndex = 3;
            this.richTextBox_PhuongXa.Text = "";
            this.richTextBox_PhuongXa.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_PhuongXa_MouseClick);
            // 
            // richTextBox_QuanHuyen
            // 
            this.richTextBox_QuanHuyen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.richTextBox_QuanHuyen.Location = new System.Drawing.Point(180, 103);
            this.richTextBox_QuanHuyen.Name = "richTextBox_QuanHuyen";
            this.richTextBox_QuanHuyen.Size = new System.Drawing.Size(224, 446);
            this.richTextBox_QuanHuyen.TabIndex = 3;
            this.richTextBox_QuanHuyen.Text = "";
            this.richTextBox_QuanHuyen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_QuanHuyen_MouseClick);
            // 
            // richTextBox_thong_tin
            // 
            this.richTextBox_thong_tin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_thong_tin.Location = new System.Drawing.Point(632, 103);
            this.richTextBox_thong_tin.Name = "richTextBox_thong_tin";
            this.richTextBox_thong_tin.Size = new System.Drawing.Size(350, 195);
            this.richTextBox_thong_tin.TabIndex = 3;
            this.richTextBox_thong_tin.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Tỉnh thành";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(177, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Quận huyện";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(407, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Phường Xã";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(632, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Thông tin";
            // 
            // txt_loc_tinh
            // 
            this.txt_loc_tinh.Location = new System.Drawing.Point(71, 80);
            this.txt_loc_tinh.Name = "txt_loc_tinh";
            this.txt_loc_tinh.Size = new System.Drawing.Size(100, 20);
            this.txt_loc_tinh.TabIndex = 4;
            this.txt_loc_tinh.TextChanged += new System.EventHandler(this.txt_loc_tinh_TextChanged);
            // 
            // txt_loc_huyen
            // 
            this.txt_loc_huyen.Location = new System.Drawing.Point(239, 80);
            this.txt_loc_huyen.Name = "txt_loc_huyen";
            this.txt_loc_huyen.Size = new System.Drawing.Size(162, 20);
            this.txt_loc_huyen.TabIndex = 4;
            this.txt_loc_huyen.TextChanged += new System.EventHandler(this.txt_loc_huyen_TextChanged);
            // 
            // txt_loc_xa
            // 
            this.txt_loc_xa.Location = new System.Drawing.Point(464, 80);
            this.txt_loc_xa.Name = "txt_loc_xa";
            this.txt_loc_xa.Size = new System.Drawing.Size(162, 20);
            this.txt_loc_xa.TabIndex = 4;
            this.txt_loc_xa.TextChanged += new System.EventHandler(this.txt_loc_xa_TextChanged);
            // 
            // label_ver
            // 
            this.label_ver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ver.AutoSize = true;
            this.label_ver.Location = new System.Drawing.Point(923, 3);
            this.label_ver.Name = "label_ver";
            this.label_ver.Size = new System.Drawing.Size(65, 13);
            this.label_ver.TabIndex = 0;
            this.label_ver.Text = "Ver: 1.10.11";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(70, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(212, 208);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(632, 304);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 245);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nếu bạn thấy phần mềm hữu ích hãy tiếp thêm động lực cho tôi nhé!";
            // 
            // Form_Dia_Chi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 561);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txt_loc_xa);
            this.Controls.Add(this.txt_loc_huyen);
            this.Controls.Add(this.txt_loc_tinh);
            this.Controls.Add(this.richTextBox_QuanHuyen);
            this.Controls.Add(this.richTextBox_thong_tin);
            this.Controls.Add(this.richTextBox_PhuongXa);
            this.Controls.Add(this.richTextBox_tinh);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboCapDiaChi);
            this.Controls.Add(this.label_ver);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1007, 600);
            this.Name = "Form_Dia_Chi";
            this.Text = "TRA CỨU ĐỊA CHỈ HÀNH CHÍNH - Trần Văn Minh - 090.000.00.00 - 0900.00.0000";
            this.Load += new System.EventHandler(this.Form_Dia_Chi_Load);
            this.Resize += new System.EventHandler(this.Form_Dia_Chi_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboCapDiaChi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox richTextBox_tinh;
        private System.Windows.Forms.RichTextBox richTextBox_PhuongXa;
        private System.Windows.Forms.RichTextBox richTextBox_QuanHuyen;
        private System.Windows.Forms.RichTextBox richTextBox_thong_tin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_loc_tinh;
        private System.Windows.Forms.TextBox txt_loc_huyen;
        private System.Windows.Forms.TextBox txt_loc_xa;
        private System.Windows.Forms.Label label_ver;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
