namespace BL_875PairUnPairApp
{
    partial class MainSheet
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
            this.device2Page1 = new BL_875PairUnPairApp.Device2Page();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // device2Page1
            // 
            this.device2Page1.Dock = System.Windows.Forms.DockStyle.Top;
            this.device2Page1.Location = new System.Drawing.Point(0, 0);
            this.device2Page1.Name = "device2Page1";
            this.device2Page1.Size = new System.Drawing.Size(520, 330);
            this.device2Page1.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(433, 340);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // MainSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 375);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.device2Page1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainSheet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BL-875 Pair / Unpair";
            this.Load += new System.EventHandler(this.MainSheet_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Device2Page device2Page1;
        private System.Windows.Forms.Button btnNext;
    }
}
