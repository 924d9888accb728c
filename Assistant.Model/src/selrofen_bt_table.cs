/*
 * Describes one table with its status and booking fields. int_id and int_person are ints that read
 * 0 when absent. Every other member, including state, time_len, main_table and the book fields, is
 * a string, so the reader has to interpret its text.
 */
using System;

namespace Assistant.Model
{
	/// <summary>
	/// Description of selrofen_bt_table.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public class selrofen_bt_table
	{

		[System.Runtime.Serialization.DataMember]
		public string ch_tableno{get;set;}

		[System.Runtime.Serialization.DataMember]
		public string ch_temp{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public int int_id{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string vch_tablename{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_typeno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_areano{get;set;}

		[System.Runtime.Serialization.DataMember]
		public int int_person{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_kind{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string ch_wayno{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string state{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string time_len{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string main_table{get;set;}
		
		/// <summary>
		/// bookflag, bookinfo and bookphone are three independent strings; the type ties none of
		/// them to the others, so one can be set while the rest stay null.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public string bookflag{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string bookinfo{get;set;}
		
		[System.Runtime.Serialization.DataMember]
		public string bookphone{get;set;}
	}
}
