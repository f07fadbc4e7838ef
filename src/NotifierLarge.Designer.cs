using System.Windows.Forms;
using System.Drawing;

namespace LobbyCentral.Desktop_Alert
{
    partial class NotifierLarge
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.totalWaiting = new System.Windows.Forms.Label();
            this.oldestWait = new System.Windows.Forms.Label();
            this.lstQueues = new System.Windows.Forms.ListView();
            this.label3 = new System.Windows.Forms.Label();
            this.totalPastDue = new System.Windows.Forms.Label();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 51);
            this.label1.TabIndex = 0;
            this.label1.Text = "Waiting";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.label2.Location = new System.Drawing.Point(324, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(146, 51);
            this.label2.TabIndex = 1;
            this.label2.Text = "Oldest";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // totalWaiting
            // 
            this.totalWaiting.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.totalWaiting.Location = new System.Drawing.Point(12, 60);
            this.totalWaiting.Name = "totalWaiting";
            this.totalWaiting.Size = new System.Drawing.Size(150, 51);
            this.totalWaiting.TabIndex = 2;
            this.totalWaiting.Text = "0";
            this.totalWaiting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oldestWait
            // 
            this.oldestWait.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.oldestWait.Location = new System.Drawing.Point(332, 60);
            this.oldestWait.Name = "oldestWait";
            this.oldestWait.Size = new System.Drawing.Size(130, 51);
            this.oldestWait.TabIndex = 3;
            this.oldestWait.Text = "0";
            this.oldestWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstQueues
            // 
            this.lstQueues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstQueues.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstQueues.Location = new System.Drawing.Point(12, 132);
            this.lstQueues.Name = "lstQueues";
            this.lstQueues.Size = new System.Drawing.Size(458, 200);
            this.lstQueues.TabIndex = 4;
            this.lstQueues.UseCompatibleStateImageBehavior = false;
            this.lstQueues.View = System.Windows.Forms.View.List;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.label3.Location = new System.Drawing.Point(168, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 51);
            this.label3.TabIndex = 5;
            this.label3.Text = "Overlimit";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalPastDue
            // 
            this.totalPastDue.Font = new System.Drawing.Font("Segoe UI", 24F);
            this.totalPastDue.Location = new System.Drawing.Point(168, 60);
            this.totalPastDue.Name = "totalPastDue";
            this.totalPastDue.Size = new System.Drawing.Size(150, 51);
            this.totalPastDue.TabIndex = 6;
            this.totalPastDue.Text = "0";
            this.totalPastDue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NotifierLarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 344);
            this.Controls.Add(this.totalPastDue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstQueues);
            this.Controls.Add(this.oldestWait);
            this.Controls.Add(this.totalWaiting);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.Name = "NotifierLarge";
            this.Text = "LobbyCentral";
            this.ResumeLayout(false);

        }

        #endregion

        private Label label1;
        private Label label2;
        private Label totalWaiting;
        private Label oldestWait;
        private ListView lstQueues;
        private Label label3;
        private Label totalPastDue;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
    }
}
