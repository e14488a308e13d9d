/*
 * A small WinForms picker: the caller assigns IPs, which refills the list box, shows the form, and
 * then reads IPAddress. Choosing an entry stores it in IPAddress and closes the form at once.
 * Closing without a choice leaves IPAddress as an empty string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UDPHelper.Windows
{
    public class IPSelect : Form
    {
        #region 属性
        private List<string> ips;
        public List<string> IPs
        {
            get { return ips; }
            set 
            { 
                // Assigning replaces every list entry. A null list throws at the foreach, and
                // later changes to the same list object do not appear in the list box.
                ips = value;
                listBox1.Items.Clear();
                foreach(string s in ips)
                {
                    listBox1.Items.Add(s);
                }
            }
        }

        private string ipaddress = "";
        public string IPAddress
        {
            get { return ipaddress; }
            set { ipaddress = value; }
        }
        #endregion

        private ListBox listBox1;
        private Label label1;

        public IPSelect()
        {
            InitializeComponent();
        }

        private void listBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            ipaddress = (string)listBox1.SelectedItem;
            this.Close();
        }

        #region 界面代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(4, 41);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(276, 208);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedValueChanged += new System.EventHandler(this.listBox1_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "请选择IP地址:";
            // 
            // IPSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Name = "IPSelect";
            this.Text = "IP地址选择";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
