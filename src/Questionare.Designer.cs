namespace SQLManager
{
    partial class Questionare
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
            this.txtOptions = new System.Windows.Forms.Label();
            this.lblPepperoni = new System.Windows.Forms.Label();
            this.lblHawaii = new System.Windows.Forms.Label();
            this.lblQuattroFormaggi = new System.Windows.Forms.Label();
            this.lblBBQ = new System.Windows.Forms.Label();
            this.lblMargherita = new System.Windows.Forms.Label();
            this.btnPepperoni = new System.Windows.Forms.Button();
            this.btnHawaii = new System.Windows.Forms.Button();
            this.btnQuatroFormaggi = new System.Windows.Forms.Button();
            this.btnBBQ = new System.Windows.Forms.Button();
            this.btnMargherita = new System.Windows.Forms.Button();
            this.txtMargherita = new System.Windows.Forms.Label();
            this.txtBBQ = new System.Windows.Forms.Label();
            this.txtQuattroFormaggi = new System.Windows.Forms.Label();
            this.txtHawaii = new System.Windows.Forms.Label();
            this.txtPepperoni = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtOptions
            // 
            this.txtOptions.AutoSize = true;
            this.txtOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 19.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOptions.Location = new System.Drawing.Point(175, 36);
            this.txtOptions.Name = "txtOptions";
            this.txtOptions.Size = new System.Drawing.Size(379, 38);
            this.txtOptions.TabIndex = 2;
            this.txtOptions.Text = "Pick your favorite pizza";
            // 
            // lblPepperoni
            // 
            this.lblPepperoni.AutoSize = true;
            this.lblPepperoni.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPepperoni.Location = new System.Drawing.Point(12, 182);
            this.lblPepperoni.Name = "lblPepperoni";
            this.lblPepperoni.Size = new System.Drawing.Size(126, 29);
            this.lblPepperoni.TabIndex = 3;
            this.lblPepperoni.Text = "Pepperoni";
            // 
            // lblHawaii
            // 
            this.lblHawaii.AutoSize = true;
            this.lblHawaii.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHawaii.Location = new System.Drawing.Point(178, 182);
            this.lblHawaii.Name = "lblHawaii";
            this.lblHawaii.Size = new System.Drawing.Size(86, 29);
            this.lblHawaii.TabIndex = 5;
            this.lblHawaii.Text = "Hawaii";
            // 
            // lblQuattroFormaggi
            // 
            this.lblQuattroFormaggi.AutoSize = true;
            this.lblQuattroFormaggi.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuattroFormaggi.Location = new System.Drawing.Point(274, 182);
            this.lblQuattroFormaggi.Name = "lblQuattroFormaggi";
            this.lblQuattroFormaggi.Size = new System.Drawing.Size(193, 29);
            this.lblQuattroFormaggi.TabIndex = 7;
            this.lblQuattroFormaggi.Text = "Quattro formaggi";
            // 
            // lblBBQ
            // 
            this.lblBBQ.AutoSize = true;
            this.lblBBQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBBQ.Location = new System.Drawing.Point(497, 182);
            this.lblBBQ.Name = "lblBBQ";
            this.lblBBQ.Size = new System.Drawing.Size(64, 29);
            this.lblBBQ.TabIndex = 9;
            this.lblBBQ.Text = "BBQ";
            // 
            // lblMargherita
            // 
            this.lblMargherita.AutoSize = true;
            this.lblMargherita.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMargherita.Location = new System.Drawing.Point(596, 182);
            this.lblMargherita.Name = "lblMargherita";
            this.lblMargherita.Size = new System.Drawing.Size(128, 29);
            this.lblMargherita.TabIndex = 11;
            this.lblMargherita.Text = "Margherita";
            // 
            // btnPepperoni
            // 
            this.btnPepperoni.Location = new System.Drawing.Point(35, 242);
            this.btnPepperoni.Name = "btnPepperoni";
            this.btnPepperoni.Size = new System.Drawing.Size(75, 23);
            this.btnPepperoni.TabIndex = 12;
            this.btnPepperoni.Text = "Choose";
            this.btnPepperoni.UseVisualStyleBackColor = true;
            this.btnPepperoni.Click += new System.EventHandler(this.btnPepperoni_Click);
            // 
            // btnHawaii
            // 
            this.btnHawaii.Location = new System.Drawing.Point(182, 242);
            this.btnHawaii.Name = "btnHawaii";
            this.btnHawaii.Size = new System.Drawing.Size(75, 23);
            this.btnHawaii.TabIndex = 13;
            this.btnHawaii.Text = "Choose";
            this.btnHawaii.UseVisualStyleBackColor = true;
            this.btnHawaii.Click += new System.EventHandler(this.btnHawaii_Click);
            // 
            // btnQuatroFormaggi
            // 
            this.btnQuatroFormaggi.Location = new System.Drawing.Point(337, 242);
            this.btnQuatroFormaggi.Name = "btnQuatroFormaggi";
            this.btnQuatroFormaggi.Size = new System.Drawing.Size(75, 23);
            this.btnQuatroFormaggi.TabIndex = 14;
            this.btnQuatroFormaggi.Text = "Choose";
            this.btnQuatroFormaggi.UseVisualStyleBackColor = true;
            this.btnQuatroFormaggi.Click += new System.EventHandler(this.btnQuatroFormaggi_Click);
            // 
            // btnBBQ
            // 
            this.btnBBQ.Location = new System.Drawing.Point(484, 242);
            this.btnBBQ.Name = "btnBBQ";
            this.btnBBQ.Size = new System.Drawing.Size(75, 23);
            this.btnBBQ.TabIndex = 15;
            this.btnBBQ.Text = "Choose";
            this.btnBBQ.UseVisualStyleBackColor = true;
            this.btnBBQ.Click += new System.EventHandler(this.btnBBQ_Click);
            // 
            // btnMargherita
            // 
            this.btnMargherita.Location = new System.Drawing.Point(622, 242);
            this.btnMargherita.Name = "btnMargherita";
            this.btnMargherita.Size = new System.Drawing.Size(75, 23);
            this.btnMargherita.TabIndex = 16;
            this.btnMargherita.Text = "Choose";
            this.btnMargherita.UseVisualStyleBackColor = true;
            this.btnMargherita.Click += new System.EventHandler(this.btnMargherita_Click);
            // 
            // txtMargherita
            // 
            this.txtMargherita.AutoSize = true;
            this.txtMargherita.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMargherita.Location = new System.Drawing.Point(626, 210);
            this.txtMargherita.Name = "txtMargherita";
            this.txtMargherita.Size = new System.Drawing.Size(61, 29);
            this.txtMargherita.TabIndex = 21;
            this.txtMargherita.Text = "14%";
            // 
            // txtBBQ
            // 
            this.txtBBQ.AutoSize = true;
            this.txtBBQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBBQ.Location = new System.Drawing.Point(493, 210);
            this.txtBBQ.Name = "txtBBQ";
            this.txtBBQ.Size = new System.Drawing.Size(61, 29);
            this.txtBBQ.TabIndex = 20;
            this.txtBBQ.Text = "14%";
            // 
            // txtQuattroFormaggi
            // 
            this.txtQuattroFormaggi.AutoSize = true;
            this.txtQuattroFormaggi.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuattroFormaggi.Location = new System.Drawing.Point(342, 210);
            this.txtQuattroFormaggi.Name = "txtQuattroFormaggi";
            this.txtQuattroFormaggi.Size = new System.Drawing.Size(61, 29);
            this.txtQuattroFormaggi.TabIndex = 19;
            this.txtQuattroFormaggi.Text = "14%";
            // 
            // txtHawaii
            // 
            this.txtHawaii.AutoSize = true;
            this.txtHawaii.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHawaii.Location = new System.Drawing.Point(187, 210);
            this.txtHawaii.Name = "txtHawaii";
            this.txtHawaii.Size = new System.Drawing.Size(61, 29);
            this.txtHawaii.TabIndex = 18;
            this.txtHawaii.Text = "14%";
            // 
            // txtPepperoni
            // 
            this.txtPepperoni.AutoSize = true;
            this.txtPepperoni.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPepperoni.Location = new System.Drawing.Point(40, 210);
            this.txtPepperoni.Name = "txtPepperoni";
            this.txtPepperoni.Size = new System.Drawing.Size(61, 29);
            this.txtPepperoni.TabIndex = 17;
            this.txtPepperoni.Text = "14%";
            // 
            // Questionare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 319);
            this.Controls.Add(this.txtMargherita);
            this.Controls.Add(this.txtBBQ);
            this.Controls.Add(this.txtQuattroFormaggi);
            this.Controls.Add(this.txtHawaii);
            this.Controls.Add(this.txtPepperoni);
            this.Controls.Add(this.btnMargherita);
            this.Controls.Add(this.btnBBQ);
            this.Controls.Add(this.btnQuatroFormaggi);
            this.Controls.Add(this.btnHawaii);
            this.Controls.Add(this.btnPepperoni);
            this.Controls.Add(this.lblMargherita);
            this.Controls.Add(this.lblBBQ);
            this.Controls.Add(this.lblQuattroFormaggi);
            this.Controls.Add(this.lblHawaii);
            this.Controls.Add(this.lblPepperoni);
            this.Controls.Add(this.txtOptions);
            this.Name = "Questionare";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label txtOptions;
        private System.Windows.Forms.Label lblPepperoni;
        private System.Windows.Forms.Label lblHawaii;
        private System.Windows.Forms.Label lblQuattroFormaggi;
        private System.Windows.Forms.Label lblBBQ;
        private System.Windows.Forms.Label lblMargherita;
        private System.Windows.Forms.Button btnPepperoni;
        private System.Windows.Forms.Button btnHawaii;
        private System.Windows.Forms.Button btnQuatroFormaggi;
        private System.Windows.Forms.Button btnBBQ;
        private System.Windows.Forms.Button btnMargherita;
        private System.Windows.Forms.Label txtMargherita;
        private System.Windows.Forms.Label txtBBQ;
        private System.Windows.Forms.Label txtQuattroFormaggi;
        private System.Windows.Forms.Label txtHawaii;
        private System.Windows.Forms.Label txtPepperoni;
    }
}
