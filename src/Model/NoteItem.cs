/*
 * Holds one record's fields as plain get/set properties that store and return values unchanged,
 * with no validation or computation. Most fields are nullable, so null can mean a value that was
 * never set.
 */
using System;

namespace Note.Model
{
	/// <summary>
	/// NoteItem:实体类
	/// </summary>
	public class NoteItem
	{
		public NoteItem()
		{}
		#region Model
		private int _id;
		private string _remark;
		/// <summary>
		/// Each nullable field starts as null, _id starts at 0 and the string fields start as null.
		/// </summary>
		private int? _classid;
		private DateTime? _adddate;
		private string _voucher;
		private int? _getnumber;
		private int? _sendnumber;
		private string _exchange;
		private int? _balancenumber;
		private decimal? _unitprice;
		private decimal? _price;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public int? ClassID
		{
			set{ _classid=value;}
			get{return _classid;}
		}
		public DateTime? AddDate
		{
			set{ _adddate=value;}
			get{return _adddate;}
		}
		public string Voucher
		{
			set{ _voucher=value;}
			get{return _voucher;}
		}
		public int? GetNumber
		{
			set{ _getnumber=value;}
			get{return _getnumber;}
		}
		public int? SendNumber
		{
			set{ _sendnumber=value;}
			get{return _sendnumber;}
		}
		public string Exchange
		{
			set{ _exchange=value;}
			get{return _exchange;}
		}
		/// <summary>
		/// Stored exactly as given; nothing here derives it from GetNumber or SendNumber.
		/// </summary>
		public int? BalanceNumber
		{
			set{ _balancenumber=value;}
			get{return _balancenumber;}
		}
		public decimal? UnitPrice
		{
			set{ _unitprice=value;}
			get{return _unitprice;}
		}
		/// <summary>
		/// Also stored as given, not computed from UnitPrice.
		/// </summary>
		public decimal? Price
		{
			set{ _price=value;}
			get{return _price;}
		}
		#endregion Model

	}
}
