/*
 * A Windows Forms dialog that builds one NoteItem from user input and saves it. On load, the class
 * combo box is filled from the NoteClass table through dataDataSet and noteClassBindingSource.
 * Each edit to the received, sent or unit price box reruns Account, which writes the balance
 * quantity and amount into their own boxes. The add button parses every box into a NoteItem and
 * passes it to DAL.AddNoteItem. The saved balance and amount are read from their boxes, so they
 * hold whatever Account last wrote there or the user typed over it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Note.Model;

namespace Note
{
    /// <summary>
    /// AddItemForm
    /// </summary>
    public class AddItemForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LabelDateTime;
        private System.Windows.Forms.Label LabelVoucher;
        private System.Windows.Forms.Label labelGetNumber;
        private System.Windows.Forms.DateTimePicker dateTimePickerForm;
        private System.Windows.Forms.TextBox TextBoxVoucher;
        private System.Windows.Forms.TextBox textBoxGetNumber;
        private System.Windows.Forms.GroupBox groupBoxDate;
        private System.Windows.Forms.GroupBox groupBoxBalanceNumber;
        private System.Windows.Forms.Label labelSendNumber;
        private System.Windows.Forms.TextBox textBoxSendNumber;
        private System.Windows.Forms.TextBox textBoxBalanceNumber;
        private System.Windows.Forms.Label labelBalanceNumber;
        private System.Windows.Forms.GroupBox groupBoxPrice;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Label labelUnitPrice;
        private System.Windows.Forms.TextBox textBoxUnitPrice;
        private System.Windows.Forms.GroupBox groupBoxRemark;
        private System.Windows.Forms.TextBox textBoxRemark;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.GroupBox groupBoxClass;
        private System.Windows.Forms.ComboBox comboBoxClassID;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Data behind the combo box: noteClassBindingSource points at this set's NoteClass member,
        /// and the table adapter fills that table on load.
        /// </summary>
        private dataDataSet dataDataSet;
        private System.Windows.Forms.BindingSource noteClassBindingSource;
        private Note.dataDataSetTableAdapters.NoteClassTableAdapter noteClassTableAdapter;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container owns noteClassBindingSource, which was created with it, so it is
            // released only on managed disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///  Initialize
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelDateTime = new System.Windows.Forms.Label();
            this.LabelVoucher = new System.Windows.Forms.Label();
            this.labelGetNumber = new System.Windows.Forms.Label();
            this.dateTimePickerForm = new System.Windows.Forms.DateTimePicker();
            this.TextBoxVoucher = new System.Windows.Forms.TextBox();
            this.textBoxGetNumber = new System.Windows.Forms.TextBox();
            this.groupBoxDate = new System.Windows.Forms.GroupBox();
            this.groupBoxBalanceNumber = new System.Windows.Forms.GroupBox();
            this.textBoxBalanceNumber = new System.Windows.Forms.TextBox();
            this.labelBalanceNumber = new System.Windows.Forms.Label();
            this.labelSendNumber = new System.Windows.Forms.Label();
            this.textBoxSendNumber = new System.Windows.Forms.TextBox();
            this.groupBoxPrice = new System.Windows.Forms.GroupBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.labelUnitPrice = new System.Windows.Forms.Label();
            this.textBoxUnitPrice = new System.Windows.Forms.TextBox();
            this.groupBoxRemark = new System.Windows.Forms.GroupBox();
            this.textBoxRemark = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.groupBoxClass = new System.Windows.Forms.GroupBox();
            this.comboBoxClassID = new System.Windows.Forms.ComboBox();
            this.noteClassBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataDataSet = new Note.dataDataSet();
            this.label1 = new System.Windows.Forms.Label();
            this.noteClassTableAdapter = new Note.dataDataSetTableAdapters.NoteClassTableAdapter();
            this.groupBoxDate.SuspendLayout();
            this.groupBoxBalanceNumber.SuspendLayout();
            this.groupBoxPrice.SuspendLayout();
            this.groupBoxRemark.SuspendLayout();
            this.groupBoxClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noteClassBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelDateTime
            // 
            this.LabelDateTime.AutoSize = true;
            this.LabelDateTime.Location = new System.Drawing.Point(41, 24);
            this.LabelDateTime.Name = "LabelDateTime";
            this.LabelDateTime.Size = new System.Drawing.Size(41, 12);
            this.LabelDateTime.TabIndex = 0;
            this.LabelDateTime.Text = "日期：";
            // 
            // LabelVoucher
            // 
            this.LabelVoucher.AutoSize = true;
            this.LabelVoucher.Location = new System.Drawing.Point(236, 24);
            this.LabelVoucher.Name = "LabelVoucher";
            this.LabelVoucher.Size = new System.Drawing.Size(41, 12);
            this.LabelVoucher.TabIndex = 1;
            this.LabelVoucher.Text = "凭证：";
            // 
            // labelGetNumber
            // 
            this.labelGetNumber.AutoSize = true;
            this.labelGetNumber.Location = new System.Drawing.Point(17, 27);
            this.labelGetNumber.Name = "labelGetNumber";
            this.labelGetNumber.Size = new System.Drawing.Size(65, 12);
            this.labelGetNumber.TabIndex = 2;
            this.labelGetNumber.Text = "收入数量：";
            // 
            // dateTimePickerForm
            // 
            this.dateTimePickerForm.Location = new System.Drawing.Point(88, 20);
            this.dateTimePickerForm.Name = "dateTimePickerForm";
            this.dateTimePickerForm.Size = new System.Drawing.Size(118, 21);
            this.dateTimePickerForm.TabIndex = 3;
            // 
            // TextBoxVoucher
            // 
            this.TextBoxVoucher.Location = new System.Drawing.Point(283, 20);
            this.TextBoxVoucher.Name = "TextBoxVoucher";
            this.TextBoxVoucher.Size = new System.Drawing.Size(128, 21);
            this.TextBoxVoucher.TabIndex = 4;
            // 
            // textBoxGetNumber
            // 
            this.textBoxGetNumber.Location = new System.Drawing.Point(88, 23);
            this.textBoxGetNumber.Name = "textBoxGetNumber";
            this.textBoxGetNumber.Size = new System.Drawing.Size(118, 21);
            this.textBoxGetNumber.TabIndex = 5;
            this.textBoxGetNumber.Text = "0";
            this.textBoxGetNumber.TextChanged += new System.EventHandler(this.textBoxGetNumber_TextChanged);
            // 
            // groupBoxDate
            // 
            this.groupBoxDate.Controls.Add(this.LabelVoucher);
            this.groupBoxDate.Controls.Add(this.LabelDateTime);
            this.groupBoxDate.Controls.Add(this.TextBoxVoucher);
            this.groupBoxDate.Controls.Add(this.dateTimePickerForm);
            this.groupBoxDate.Location = new System.Drawing.Point(7, 71);
            this.groupBoxDate.Name = "groupBoxDate";
            this.groupBoxDate.Size = new System.Drawing.Size(443, 49);
            this.groupBoxDate.TabIndex = 6;
            this.groupBoxDate.TabStop = false;
            this.groupBoxDate.Text = "日期和凭证";
            // 
            // groupBoxBalanceNumber
            // 
            this.groupBoxBalanceNumber.Controls.Add(this.textBoxBalanceNumber);
            this.groupBoxBalanceNumber.Controls.Add(this.labelBalanceNumber);
            this.groupBoxBalanceNumber.Controls.Add(this.labelSendNumber);
            this.groupBoxBalanceNumber.Controls.Add(this.textBoxSendNumber);
            this.groupBoxBalanceNumber.Controls.Add(this.labelGetNumber);
            this.groupBoxBalanceNumber.Controls.Add(this.textBoxGetNumber);
            this.groupBoxBalanceNumber.Location = new System.Drawing.Point(7, 131);
            this.groupBoxBalanceNumber.Name = "groupBoxBalanceNumber";
            this.groupBoxBalanceNumber.Size = new System.Drawing.Size(443, 93);
            this.groupBoxBalanceNumber.TabIndex = 7;
            this.groupBoxBalanceNumber.TabStop = false;
            this.groupBoxBalanceNumber.Text = "结存数量（自动计算）";
            // 
            // textBoxBalanceNumber
            // 
            this.textBoxBalanceNumber.Location = new System.Drawing.Point(88, 59);
            this.textBoxBalanceNumber.Name = "textBoxBalanceNumber";
            this.textBoxBalanceNumber.Size = new System.Drawing.Size(323, 21);
            this.textBoxBalanceNumber.TabIndex = 9;
            this.textBoxBalanceNumber.Text = "0";
            // 
            // labelBalanceNumber
            // 
            this.labelBalanceNumber.AutoSize = true;
            this.labelBalanceNumber.Location = new System.Drawing.Point(17, 63);
            this.labelBalanceNumber.Name = "labelBalanceNumber";
            this.labelBalanceNumber.Size = new System.Drawing.Size(65, 12);
            this.labelBalanceNumber.TabIndex = 8;
            this.labelBalanceNumber.Text = "结存数量：";
            // 
            // labelSendNumber
            // 
            this.labelSendNumber.AutoSize = true;
            this.labelSendNumber.Location = new System.Drawing.Point(215, 28);
            this.labelSendNumber.Name = "labelSendNumber";
            this.labelSendNumber.Size = new System.Drawing.Size(65, 12);
            this.labelSendNumber.TabIndex = 6;
            this.labelSendNumber.Text = "发出数量：";
            // 
            // textBoxSendNumber
            // 
            this.textBoxSendNumber.Location = new System.Drawing.Point(283, 23);
            this.textBoxSendNumber.Name = "textBoxSendNumber";
            this.textBoxSendNumber.Size = new System.Drawing.Size(128, 21);
            this.textBoxSendNumber.TabIndex = 7;
            this.textBoxSendNumber.Text = "0";
            this.textBoxSendNumber.TextChanged += new System.EventHandler(this.textBoxSendNumber_TextChanged);
            // 
            // groupBoxPrice
            // 
            this.groupBoxPrice.Controls.Add(this.labelPrice);
            this.groupBoxPrice.Controls.Add(this.textBoxPrice);
            this.groupBoxPrice.Controls.Add(this.labelUnitPrice);
            this.groupBoxPrice.Controls.Add(this.textBoxUnitPrice);
            this.groupBoxPrice.Location = new System.Drawing.Point(7, 235);
            this.groupBoxPrice.Name = "groupBoxPrice";
            this.groupBoxPrice.Size = new System.Drawing.Size(443, 58);
            this.groupBoxPrice.TabIndex = 10;
            this.groupBoxPrice.TabStop = false;
            this.groupBoxPrice.Text = "今日价格（自动计算）";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(215, 28);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(65, 12);
            this.labelPrice.TabIndex = 6;
            this.labelPrice.Text = "结算金额：";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(283, 23);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(128, 21);
            this.textBoxPrice.TabIndex = 7;
            this.textBoxPrice.Text = "0";
            // 
            // labelUnitPrice
            // 
            this.labelUnitPrice.AutoSize = true;
            this.labelUnitPrice.Location = new System.Drawing.Point(41, 28);
            this.labelUnitPrice.Name = "labelUnitPrice";
            this.labelUnitPrice.Size = new System.Drawing.Size(41, 12);
            this.labelUnitPrice.TabIndex = 2;
            this.labelUnitPrice.Text = "单价：";
            // 
            // textBoxUnitPrice
            // 
            this.textBoxUnitPrice.Location = new System.Drawing.Point(88, 23);
            this.textBoxUnitPrice.Name = "textBoxUnitPrice";
            this.textBoxUnitPrice.Size = new System.Drawing.Size(118, 21);
            this.textBoxUnitPrice.TabIndex = 5;
            this.textBoxUnitPrice.Text = "0";
            this.textBoxUnitPrice.TextChanged += new System.EventHandler(this.textBoxUnitPrice_TextChanged);
            // 
            // groupBoxRemark
            // 
            this.groupBoxRemark.Controls.Add(this.textBoxRemark);
            this.groupBoxRemark.Location = new System.Drawing.Point(7, 299);
            this.groupBoxRemark.Name = "groupBoxRemark";
            this.groupBoxRemark.Size = new System.Drawing.Size(443, 100);
            this.groupBoxRemark.TabIndex = 11;
            this.groupBoxRemark.TabStop = false;
            this.groupBoxRemark.Text = "备注";
            // 
            // textBoxRemark
            // 
            this.textBoxRemark.Location = new System.Drawing.Point(6, 20);
            this.textBoxRemark.Multiline = true;
            this.textBoxRemark.Name = "textBoxRemark";
            this.textBoxRemark.Size = new System.Drawing.Size(431, 74);
            this.textBoxRemark.TabIndex = 0;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(196, 405);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 12;
            this.buttonAdd.Text = "添加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // groupBoxClass
            // 
            this.groupBoxClass.Controls.Add(this.comboBoxClassID);
            this.groupBoxClass.Controls.Add(this.label1);
            this.groupBoxClass.Location = new System.Drawing.Point(7, 12);
            this.groupBoxClass.Name = "groupBoxClass";
            this.groupBoxClass.Size = new System.Drawing.Size(443, 45);
            this.groupBoxClass.TabIndex = 13;
            this.groupBoxClass.TabStop = false;
            this.groupBoxClass.Text = "要添加的备查簿";
            // 
            // comboBoxClassID
            // 
            this.comboBoxClassID.DataSource = this.noteClassBindingSource;
            this.comboBoxClassID.DisplayMember = "NoteClassName";
            this.comboBoxClassID.FormattingEnabled = true;
            this.comboBoxClassID.Location = new System.Drawing.Point(85, 17);
            this.comboBoxClassID.Name = "comboBoxClassID";
            this.comboBoxClassID.Size = new System.Drawing.Size(326, 20);
            this.comboBoxClassID.TabIndex = 1;
            this.comboBoxClassID.ValueMember = "ID";
            // 
            // noteClassBindingSource
            // 
            this.noteClassBindingSource.DataMember = "NoteClass";
            this.noteClassBindingSource.DataSource = this.dataDataSet;
            // 
            // dataDataSet
            // 
            this.dataDataSet.DataSetName = "dataDataSet";
            this.dataDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择备查簿：";
            // 
            // noteClassTableAdapter
            // 
            this.noteClassTableAdapter.ClearBeforeFill = true;
            // 
            // AddItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 437);
            this.Controls.Add(this.groupBoxClass);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.groupBoxRemark);
            this.Controls.Add(this.groupBoxPrice);
            this.Controls.Add(this.groupBoxBalanceNumber);
            this.Controls.Add(this.groupBoxDate);
            this.Name = "AddItemForm";
            this.Text = "添加新记录";
            this.Load += new System.EventHandler(this.AddItemForm_Load);
            this.groupBoxDate.ResumeLayout(false);
            this.groupBoxDate.PerformLayout();
            this.groupBoxBalanceNumber.ResumeLayout(false);
            this.groupBoxBalanceNumber.PerformLayout();
            this.groupBoxPrice.ResumeLayout(false);
            this.groupBoxPrice.PerformLayout();
            this.groupBoxRemark.ResumeLayout(false);
            this.groupBoxRemark.PerformLayout();
            this.groupBoxClass.ResumeLayout(false);
            this.groupBoxClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noteClassBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataDataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// AddItemForm
        /// </summary>
        public AddItemForm()
        {
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
        }
        /// <summary>
        /// Account
        /// </summary>
        void Account()
        {
            // Any parse failure shows the error box. A cleared box mid-edit or a value past int
            // range does this too, and it fires on every such keystroke.
            try
            {
                // Example: received 10 and sent 3 give a balance of 7, and a unit price of 2.5
                // gives an amount of 17.5. Sent above received yields a negative balance, which is
                // not rejected.
                int balanceNumber = int.Parse(textBoxGetNumber.Text) - int.Parse(textBoxSendNumber.Text);
                decimal price = decimal.Parse(textBoxUnitPrice.Text) * balanceNumber;
                // Both outputs are assigned only after both parses succeed, so a failure leaves
                // the previous balance and amount untouched.
                textBoxBalanceNumber.Text = balanceNumber.ToString();
                textBoxPrice.Text = price.ToString();
            }
            catch
            {
                MessageBox.Show("输入错误");
            }
        }
        /// <summary>
        /// textBoxGetNumber_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxGetNumber_TextChanged(object sender, EventArgs e)
        {
            // The handlers are attached after each box gets its initial "0", so Account does not
            // run during InitializeComponent.
            Account();
        }
        /// <summary>
        /// textBoxSendNumber_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSendNumber_TextChanged(object sender, EventArgs e)
        {
            Account();
        }
        /// <summary>
        /// textBoxUnitPrice_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxUnitPrice_TextChanged(object sender, EventArgs e)
        {
            Account();
        }

        private void AddItemForm_Load(object sender, EventArgs e)
        {
            // ClearBeforeFill is true, so a repeated fill replaces the class rows instead of
            // duplicating them.
            this.noteClassTableAdapter.Fill(this.dataDataSet.NoteClass);
        }
        /// <summary>
        /// buttonAdd_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // An empty combo box means no class rows were loaded, so nothing can be saved and the
            // user is told to add one first.
            if (comboBoxClassID.Items.Count > 0)
            {
                NoteItem ni = new NoteItem();
                // A parse failure in any of these lines is reported as an input error before the
                // save, so no entry is written.
                try
                {
                    ni.AddDate = DateTime.Parse(dateTimePickerForm.Text);
                    // The balance and amount are taken from the boxes Account fills, not
                    // recomputed from the quantities here.
                    ni.BalanceNumber = int.Parse(textBoxBalanceNumber.Text);
                    // SelectedValue is the row's ID column, as set by ValueMember.
                    ni.ClassID = int.Parse(comboBoxClassID.SelectedValue.ToString());
                    ni.GetNumber = int.Parse(textBoxGetNumber.Text);
                    ni.Price = decimal.Parse(textBoxPrice.Text);
                    ni.SendNumber = int.Parse(textBoxSendNumber.Text);
                    ni.UnitPrice = decimal.Parse(textBoxUnitPrice.Text);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    MessageBox.Show("输入错误");
                    return;
                }
                // The voucher and remark are stored as typed, and empty text is accepted.
                ni.Voucher = TextBoxVoucher.Text;
                ni.Remark = textBoxRemark.Text;
                DAL dal = new DAL();
                dal.AddNoteItem(ni);
                // The form stays open with its values intact after a save, so a second click adds
                // another identical entry.
                MessageBox.Show("添加成功", "成功添加", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else
            {
                MessageBox.Show("你还没添加备查簿，请先添加一个备查簿，然后选择", "没添加备查簿", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
