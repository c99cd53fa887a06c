using System;
using System.Windows.Forms;
using com.obvolor.CALVORIX.CommonTool.Model;


namespace com.obvolor.CALVORIX.CommonTool.TextBox
{
	/// <summary>
	/// It represents the interface that validates the control simply.
	/// </summary>
	internal interface ISimpleValidating
	{
		/// <summary>
		/// It is the switch of the simple validation function.
		/// </summary>
		bool IsActiveSimpleCheck{get;set;}

		///<summary>Simple Validation Rule is used to judge whether the control needs to be checked simply.</summary>
		/// <params name="Str">The value will be validated.</params>
		/// <returns>Whether the value passes the simple check.</returns>
		bool SimpleCheck(string Str);
	}
	/// <summary>It represents the value type of the control.</summary>
	public enum TextType{ZInt,Int,Real,Code,String,DateyyyyMMDD,Dateyyyy_MM_DD}
	/// <summary>It represents the control is whether a hotkey or not.</summary>
	public enum HotKey{True,False};//热键控制位
}
