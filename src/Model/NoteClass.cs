/*
 * Holds an integer ID and a name string for one record, through plain get/set properties with no
 * checks or logic.
 */
namespace Note.Model
{
	/// <summary>
	/// NoteClass:实体类
	/// </summary>
	public class NoteClass
	{
		public NoteClass()
		{}
		#region Model
		private int _id;
		private string _noteclassname;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string NoteClassName
		{
			set{ _noteclassname=value;}
			get{return _noteclassname;}
		}
		#endregion Model

	}
}
