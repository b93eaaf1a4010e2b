/*
 * Collects a date range and optional ranges for BalanceNumber and Price, and on the search click
 * turns them into a filter string of " And ..." clauses. The string is left in the public where
 * field and the form then closes, so the caller reads where after the dialog ends. The date clause
 * is always included, and each numeric bound is added only when its box parses as a number.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Note
{
	public class SearchItemForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBoxPrice;
		private System.Windows.Forms.Label labelPrice;
		private System.Windows.Forms.TextBox textBoxPriceMin;
		private System.Windows.Forms.GroupBox groupBoxBalanceNumber;
		private System.Windows.Forms.TextBox textBoxBalanceNumberMin;
		private System.Windows.Forms.Label labelBalanceNumber;
		private System.Windows.Forms.GroupBox groupBoxDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerMax;
		private System.Windows.Forms.Label LabelZhiDate;
		private System.Windows.Forms.Label LabelDateTime;
		private System.Windows.Forms.DateTimePicker dateTimePickerMin;
		private System.Windows.Forms.TextBox textBoxPriceMax;
		private System.Windows.Forms.Label LabelZhiPrice;
		private System.Windows.Forms.TextBox textBoxBalanceNumberMax;
		private System.Windows.Forms.Label LabelZhiBan;
		private System.Windows.Forms.Button buttonSearch;

		/// <summary>
		/// Stays empty unless the search button was clicked. Every clause starts with " And ", so
		/// the string is meant to follow an existing condition.
		/// </summary>
		public string where="";

		private void InitializeComponent() {
			this.groupBoxPrice = new System.Windows.Forms.GroupBox();
			this.textBoxPriceMax = new System.Windows.Forms.TextBox();
			this.LabelZhiPrice = new System.Windows.Forms.Label();
			this.labelPrice = new System.Windows.Forms.Label();
			this.textBoxPriceMin = new System.Windows.Forms.TextBox();
			this.groupBoxBalanceNumber = new System.Windows.Forms.GroupBox();
			this.textBoxBalanceNumberMax = new System.Windows.Forms.TextBox();
			this.LabelZhiBan = new System.Windows.Forms.Label();
			this.textBoxBalanceNumberMin = new System.Windows.Forms.TextBox();
			this.labelBalanceNumber = new System.Windows.Forms.Label();
			this.groupBoxDate = new System.Windows.Forms.GroupBox();
			this.dateTimePickerMax = new System.Windows.Forms.DateTimePicker();
			this.LabelZhiDate = new System.Windows.Forms.Label();
			this.LabelDateTime = new System.Windows.Forms.Label();
			this.dateTimePickerMin = new System.Windows.Forms.DateTimePicker();
			this.buttonSearch = new System.Windows.Forms.Button();
			this.groupBoxPrice.SuspendLayout();
			this.groupBoxBalanceNumber.SuspendLayout();
			this.groupBoxDate.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPrice
			// 
			this.groupBoxPrice.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.textBoxPriceMax,
																						this.LabelZhiPrice,
																						this.labelPrice,
																						this.textBoxPriceMin});
			this.groupBoxPrice.Location = new System.Drawing.Point(12, 141);
			this.groupBoxPrice.Name = "groupBoxPrice";
			this.groupBoxPrice.Size = new System.Drawing.Size(378, 58);
			this.groupBoxPrice.TabIndex = 13;
			this.groupBoxPrice.TabStop = false;
			this.groupBoxPrice.Text = "结算金额";
			// 
			// textBoxPriceMax
			// 
			this.textBoxPriceMax.Location = new System.Drawing.Point(238, 21);
			this.textBoxPriceMax.Name = "textBoxPriceMax";
			this.textBoxPriceMax.Size = new System.Drawing.Size(128, 21);
			this.textBoxPriceMax.TabIndex = 12;
			// 
			// LabelZhiPrice
			// 
			this.LabelZhiPrice.AutoSize = true;
			this.LabelZhiPrice.Location = new System.Drawing.Point(213, 26);
			this.LabelZhiPrice.Name = "LabelZhiPrice";
			this.LabelZhiPrice.Size = new System.Drawing.Size(17, 12);
			this.LabelZhiPrice.TabIndex = 11;
			this.LabelZhiPrice.Text = "至";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
			this.labelPrice.Location = new System.Drawing.Point(17, 26);
			this.labelPrice.Name = "labelPrice";
			this.labelPrice.Size = new System.Drawing.Size(65, 12);
			this.labelPrice.TabIndex = 6;
			this.labelPrice.Text = "结算金额：";
			// 
			// textBoxPriceMin
			// 
			this.textBoxPriceMin.Location = new System.Drawing.Point(88, 21);
			this.textBoxPriceMin.Name = "textBoxPriceMin";
			this.textBoxPriceMin.Size = new System.Drawing.Size(118, 21);
			this.textBoxPriceMin.TabIndex = 7;
			// 
			// groupBoxBalanceNumber
			// 
			this.groupBoxBalanceNumber.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.textBoxBalanceNumberMax,
																								this.LabelZhiBan,
																								this.textBoxBalanceNumberMin,
																								this.labelBalanceNumber});
			this.groupBoxBalanceNumber.Location = new System.Drawing.Point(12, 71);
			this.groupBoxBalanceNumber.Name = "groupBoxBalanceNumber";
			this.groupBoxBalanceNumber.Size = new System.Drawing.Size(378, 59);
			this.groupBoxBalanceNumber.TabIndex = 12;
			this.groupBoxBalanceNumber.TabStop = false;
			this.groupBoxBalanceNumber.Text = "结存数量";
			// 
			// textBoxBalanceNumberMax
			// 
			this.textBoxBalanceNumberMax.Location = new System.Drawing.Point(235, 23);
			this.textBoxBalanceNumberMax.Name = "textBoxBalanceNumberMax";
			this.textBoxBalanceNumberMax.Size = new System.Drawing.Size(131, 21);
			this.textBoxBalanceNumberMax.TabIndex = 11;
			// 
			// LabelZhiBan
			// 
			this.LabelZhiBan.AutoSize = true;
			this.LabelZhiBan.Location = new System.Drawing.Point(212, 27);
			this.LabelZhiBan.Name = "LabelZhiBan";
			this.LabelZhiBan.Size = new System.Drawing.Size(17, 12);
			this.LabelZhiBan.TabIndex = 10;
			this.LabelZhiBan.Text = "至";
			// 
			// textBoxBalanceNumberMin
			// 
			this.textBoxBalanceNumberMin.Location = new System.Drawing.Point(88, 22);
			this.textBoxBalanceNumberMin.Name = "textBoxBalanceNumberMin";
			this.textBoxBalanceNumberMin.Size = new System.Drawing.Size(118, 21);
			this.textBoxBalanceNumberMin.TabIndex = 9;
			// 
			// labelBalanceNumber
			// 
			this.labelBalanceNumber.AutoSize = true;
			this.labelBalanceNumber.Location = new System.Drawing.Point(17, 27);
			this.labelBalanceNumber.Name = "labelBalanceNumber";
			this.labelBalanceNumber.Size = new System.Drawing.Size(65, 12);
			this.labelBalanceNumber.TabIndex = 8;
			this.labelBalanceNumber.Text = "结存数量：";
			// 
			// groupBoxDate
			// 
			this.groupBoxDate.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.dateTimePickerMax,
																						this.LabelZhiDate,
																						this.LabelDateTime,
																						this.dateTimePickerMin});
			this.groupBoxDate.Location = new System.Drawing.Point(12, 12);
			this.groupBoxDate.Name = "groupBoxDate";
			this.groupBoxDate.Size = new System.Drawing.Size(378, 49);
			this.groupBoxDate.TabIndex = 11;
			this.groupBoxDate.TabStop = false;
			this.groupBoxDate.Text = "日期和凭证";
			// 
			// dateTimePickerMax
			// 
			this.dateTimePickerMax.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerMax.Location = new System.Drawing.Point(238, 20);
			this.dateTimePickerMax.Name = "dateTimePickerMax";
			this.dateTimePickerMax.Size = new System.Drawing.Size(128, 21);
			this.dateTimePickerMax.TabIndex = 4;
			// 
			// LabelZhiDate
			//
			this.LabelZhiDate.AutoSize = true;
			this.LabelZhiDate.Location = new System.Drawing.Point(215, 24);
			this.LabelZhiDate.Name = "LabelZhiDate";
			this.LabelZhiDate.Size = new System.Drawing.Size(17, 12);
			this.LabelZhiDate.TabIndex = 1;
			this.LabelZhiDate.Text = "至";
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
			// dateTimePickerMin
			//
			this.dateTimePickerMin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerMin.Location = new System.Drawing.Point(88, 20);
			this.dateTimePickerMin.Name = "dateTimePickerMin";
			this.dateTimePickerMin.Size = new System.Drawing.Size(118, 21);
			this.dateTimePickerMin.TabIndex = 3;
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(166, 204);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(75, 23);
			this.buttonSearch.TabIndex = 14;
			this.buttonSearch.Text = "搜 索";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// SearchItemForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(405, 234);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonSearch,
																		  this.groupBoxPrice,
																		  this.groupBoxBalanceNumber,
																		  this.groupBoxDate});
			this.Name = "SearchItemForm";
			this.Text = "搜索账目";
			this.groupBoxPrice.ResumeLayout(false);
			this.groupBoxPrice.PerformLayout();
			this.groupBoxBalanceNumber.ResumeLayout(false);
			this.groupBoxBalanceNumber.PerformLayout();
			this.groupBoxDate.ResumeLayout(false);
			this.groupBoxDate.PerformLayout();
			this.ResumeLayout(false);

		}

		public SearchItemForm() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if (components!=null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Parses with the user's culture, then reformats with the invariant culture so the filter
		/// always uses a dot as the decimal separator; for example "1,234.5" under en-US becomes
		/// "1234.5". Blank or non-numeric text returns false and a null number.
		/// </summary>
		private static bool TryGetNumber(string text, out string number) {
			decimal value;
			if(decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)) {
				number=value.ToString(CultureInfo.InvariantCulture);
				return true;
			}
			number=null;
			return false;
		}

		private void buttonSearch_Click(object sender, System.EventArgs e) {
			// The dates come first, without the time of day, written month/day/year between # marks,
			// the one order that a # date literal takes under any culture.
			System.Text.StringBuilder strWhere=new System.Text.StringBuilder();

			//日期和凭证
			strWhere.Append(" And AddDate >=#"+dateTimePickerMin.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)+"# And AddDate<=#"+dateTimePickerMax.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture)+"#");

			string balanceMin, balanceMax, priceMin, priceMax;
			bool hasBalanceMin=TryGetNumber(textBoxBalanceNumberMin.Text, out balanceMin);
			bool hasBalanceMax=TryGetNumber(textBoxBalanceNumberMax.Text, out balanceMax);
			bool hasPriceMin=TryGetNumber(textBoxPriceMin.Text, out priceMin);
			bool hasPriceMax=TryGetNumber(textBoxPriceMax.Text, out priceMax);

			//结存数量
			if(hasBalanceMin) {
				// Only the reformatted number is appended, never the raw text from the box.
				strWhere.Append(" And BalanceNumber >="+balanceMin);
			}
			if(hasBalanceMax) {
				strWhere.Append(" And BalanceNumber <="+balanceMax);
			}
			if(hasBalanceMin && hasBalanceMax) {
				strWhere.Append(" And BalanceNumber >="+balanceMin+" And BalanceNumber <="+balanceMax);
			}

			//结算金额
			if(hasPriceMin) {
				strWhere.Append(" And Price >="+priceMin);
			}
			if(hasPriceMax) {
				strWhere.Append(" And Price <="+priceMax);
			}
			if(hasPriceMin && hasPriceMax) {
				strWhere.Append(" And Price >="+priceMin+" And Price <="+priceMax);
			}

			where=strWhere.ToString();

			this.Close();
		}
	}
}
