namespace FENRINOR
{
    partial class GUIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SolversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greedyAlgorithmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aCOAlgorithmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CitiesInMap = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelDimension = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelOPTLength = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCurrentTourLength = new System.Windows.Forms.Label();
            this.labelImprovement = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBarTSP = new System.Windows.Forms.ProgressBar();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CitiesInMap)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.SolversToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(9, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1068, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // SolversToolStripMenuItem
            // 
            this.SolversToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.greedyAlgorithmToolStripMenuItem,
            this.aCOAlgorithmToolStripMenuItem});
            this.SolversToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SolversToolStripMenuItem.Name = "SolversToolStripMenuItem";
            this.SolversToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.SolversToolStripMenuItem.Text = "Solvers";
            // 
            // greedyAlgorithmToolStripMenuItem
            // 
            this.greedyAlgorithmToolStripMenuItem.Name = "greedyAlgorithmToolStripMenuItem";
            this.greedyAlgorithmToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.greedyAlgorithmToolStripMenuItem.Text = "Greedy Algorithm";
            this.greedyAlgorithmToolStripMenuItem.Click += new System.EventHandler(this.greedyAlgorithmToolStripMenuItem_Click);
            // 
            // aCOAlgorithmToolStripMenuItem
            // 
            this.aCOAlgorithmToolStripMenuItem.Name = "aCOAlgorithmToolStripMenuItem";
            this.aCOAlgorithmToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.aCOAlgorithmToolStripMenuItem.Text = "ACO Algorithm";
            this.aCOAlgorithmToolStripMenuItem.Click += new System.EventHandler(this.aCOAlgorithmToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // CitiesInMap
            // 
            this.CitiesInMap.BackColor = System.Drawing.Color.White;
            this.CitiesInMap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CitiesInMap.Location = new System.Drawing.Point(7, 28);
            this.CitiesInMap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CitiesInMap.Name = "CitiesInMap";
            this.CitiesInMap.Size = new System.Drawing.Size(695, 497);
            this.CitiesInMap.TabIndex = 1;
            this.CitiesInMap.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(710, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Name:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelName.Location = new System.Drawing.Point(875, 38);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(53, 18);
            this.labelName.TabIndex = 3;
            this.labelName.Text = "qa194";
            // 
            // labelDimension
            // 
            this.labelDimension.AutoSize = true;
            this.labelDimension.BackColor = System.Drawing.Color.Transparent;
            this.labelDimension.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDimension.Location = new System.Drawing.Point(875, 85);
            this.labelDimension.Name = "labelDimension";
            this.labelDimension.Size = new System.Drawing.Size(76, 18);
            this.labelDimension.TabIndex = 4;
            this.labelDimension.Text = "194 cities";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(710, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "Optimum Tour Length:";
            // 
            // labelOPTLength
            // 
            this.labelOPTLength.AutoSize = true;
            this.labelOPTLength.BackColor = System.Drawing.Color.Transparent;
            this.labelOPTLength.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOPTLength.Location = new System.Drawing.Point(875, 131);
            this.labelOPTLength.Name = "labelOPTLength";
            this.labelOPTLength.Size = new System.Drawing.Size(44, 18);
            this.labelOPTLength.TabIndex = 6;
            this.labelOPTLength.Text = "9352";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(710, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 18);
            this.label3.TabIndex = 7;
            this.label3.Text = "Dimension:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(710, 243);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "Local Opt Improvement:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(710, 186);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 18);
            this.label5.TabIndex = 8;
            this.label5.Text = "Current Tour Length:";
            // 
            // labelCurrentTourLength
            // 
            this.labelCurrentTourLength.AutoSize = true;
            this.labelCurrentTourLength.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentTourLength.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentTourLength.Location = new System.Drawing.Point(875, 186);
            this.labelCurrentTourLength.Name = "labelCurrentTourLength";
            this.labelCurrentTourLength.Size = new System.Drawing.Size(44, 18);
            this.labelCurrentTourLength.TabIndex = 9;
            this.labelCurrentTourLength.Text = "9458";
            // 
            // labelImprovement
            // 
            this.labelImprovement.AutoSize = true;
            this.labelImprovement.BackColor = System.Drawing.Color.Transparent;
            this.labelImprovement.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelImprovement.Location = new System.Drawing.Point(888, 243);
            this.labelImprovement.Name = "labelImprovement";
            this.labelImprovement.Size = new System.Drawing.Size(97, 18);
            this.labelImprovement.TabIndex = 9;
            this.labelImprovement.Text = "(t=1510),117";
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProgress.Location = new System.Drawing.Point(704, 459);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(138, 19);
            this.labelProgress.TabIndex = 10;
            this.labelProgress.Text = "Greedy Progress";
            // 
            // progressBarTSP
            // 
            this.progressBarTSP.Location = new System.Drawing.Point(708, 482);
            this.progressBarTSP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBarTSP.Name = "progressBarTSP";
            this.progressBarTSP.Size = new System.Drawing.Size(358, 32);
            this.progressBarTSP.TabIndex = 11;
            // 
            // GUIForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 527);
            this.Controls.Add(this.progressBarTSP);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.labelImprovement);
            this.Controls.Add(this.labelCurrentTourLength);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelDimension);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelOPTLength);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CitiesInMap);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "GUIForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vale\'s TSP Solver";
            this.Load += new System.EventHandler(this.GUIForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CitiesInMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SolversToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem greedyAlgorithmToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aCOAlgorithmToolStripMenuItem;
        private System.Windows.Forms.PictureBox CitiesInMap;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelDimension;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelOPTLength;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelCurrentTourLength;
        private System.Windows.Forms.Label labelImprovement;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.ProgressBar progressBarTSP;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}
