/*
 * Parses a template file into a DataTable of field definitions and uses it both to decode text
 * lines into model objects and to encode a Hashtable of column values into one line. Row 0 is the
 * required definition block: its FIELDFORMAT gives the record type (Y tagged, N plain) and its
 * FIELDLENGTH the width of the bracketed name prefix. Later rows are the data fields in order,
 * with widths counted in bytes of ConfigHelper.TxtCoding.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;

namespace com.obvolor.BellaLio.Txt {
	internal class TxtTemplate : ADaoReflector {
		private const int COLS_PARAM_LENGTH = 4;
		private const int TYPE_COUNT = 11;
		
		private FileInfo templateInfo;
		private DataTable dt;
		private string[] colType;

		private string _templateName;

		//报文类型，Y是带模版名行的报文，N是不带模版名行的报文
		private string Txt_Type;
		private int INNORMAL_LENGTH;

		public TxtTemplate(string templatePath, string templateName, Type dbcols, Type cols, Type model) : base(null, dbcols, null, model, cols, null) {
			if (templatePath == "" || templatePath == null) {
				throw new BellaLioException("templatepath 不能为空或 null");
			}
			if (dbcols == null) {
				throw new BellaLioException("DB_COLS 不能为空或 null");
			}
			if (model == null) {
				throw new BellaLioException("MODEL_TYPE 不能为空或 null");
			}
			if (cols == null) {
				throw new BellaLioException("COLS 不能为空或 null");
			}

			_templateName = templateName;
			templateInfo = new FileInfo(templatePath);

			// Any failure other than a BellaLioException, such as a non-numeric type index, is
			// reported as a template format error.
			try {
				InitTable();
				InitType();
				
				AddTemplateParamToDataTable();
			} catch (BellaLioException e) {
				throw e;
			} catch {
				throw new BellaLioException("模版初始化错误，模版格式不正确！");
			}

			// A template name is required only for tagged (Y) records, since it is written into
			// and matched against each line's prefix.
			if (templateName == "" || templateName == null) {
				if (Txt_Type == "Y") {
					throw new BellaLioException("templateName 不能为空或 null");
				}
			}
		}
		
		private void InitTable() {
			dt = new DataTable();
			dt.Columns.Add("ColName");
			dt.Columns.Add("FIELDTYPE");
			dt.Columns.Add("FIELDLENGTH");
			dt.Columns.Add("FIELDALIGN");
			dt.Columns.Add("FIELDFORMAT");
		}

		private void InitType() {
			// The index into this array is the FIELDTYPE number from the template, so FIELDTYPE=6
			// maps to Int32; indices 2 and 5 both give Decimal.
			colType = new string[11];
			colType[0] = "Boolean";
			colType[1] = "Byte";
			colType[2] = "Decimal";		//对应为货币
			colType[3] = "DateTime";
			colType[4] = "Double";
			colType[5] = "Decimal";
			colType[6] = "Int32";
			colType[7] = "Int64";
			colType[8] = "Single";
			colType[9] = "Variant";
			colType[10] = "String";
		}
		
		private void AddTemplateParamToDataTable() {
			
			using (StreamReader sr = templateInfo.OpenText()) {
				string strLine = "";
				
				while ((strLine = sr.ReadLine()) != null) {
					strLine = strLine.Trim();	//去掉首尾空格
					
					// Reading stops at the first blank line, so any field blocks after it are
					// ignored.
					if (strLine == "") {		//直接读到空行将停止，所以后面不能有空行
						break;
					}

					// A block header [NAME] is followed by exactly four key lines, read
					// unconditionally and in any order; a file that ends early makes ReadLine
					// return null and Trim throw.
					if (strLine.StartsWith("[")) {
						//定位列的名称
						string dbCol = strLine.Substring(1, strLine.Length - 2);
						DataRow row = dt.NewRow();
						row["ColName"] = dbCol;
						
						for (int i = 0; i < COLS_PARAM_LENGTH; i++) {
							string temp = sr.ReadLine().Trim();
							
							if (temp.StartsWith("FIELDTYPE")) {
								// Each key is followed by one separator character, hence the
								// offsets: FIELDTYPE=10 takes the text after index 10, giving 10
								// and the String type.
								row["FIELDTYPE"] = colType[Convert.ToInt32(temp.Substring(10))];

							}
							if (temp.StartsWith("FIELDLENGTH")) {
								row["FIELDLENGTH"] = temp.Substring(12);
							}
							if (temp.StartsWith("FIELDALIGN")) {
								row["FIELDALIGN"] = temp.Substring(11);
							}
							if (temp.StartsWith("FIELDFORMAT")) {
								row["FIELDFORMAT"] = temp.Substring(12);
							}
							
						}
						
						dt.Rows.Add(row);
					}
				}
			}
			
			//任何模版第一行都定义一个definition块，用此块标示模版格式，便于判断和统一
			if (dt.Rows[0]["ColName"].ToString() != "definition") {
				throw new BellaLioException("该模版没有定义definition块，不符合模版标准！");
			}
			
			Txt_Type = dt.Rows[0]["FIELDFORMAT"].ToString();
			INNORMAL_LENGTH = Convert.ToInt32(dt.Rows[0]["FIELDLENGTH"]);
		}

		private string GetWritingLine(Hashtable table, string txt) {
			
			txt = AddTemplatePrifix(txt);
			return GetModelPropertyByName(table, txt);
		}
		
		private void SetModelProperty(object model, string txt) {
			// Starting at row 1 skips the definition block. Each field consumes its byte width
			// from the front of txt, so widths 3 and 5 applied to ABC12345 set ABC and then 12345.
			for (int i = 1; i < dt.Rows.Count; i++) {

				int length = Convert.ToInt32(dt.Rows[i]["FIELDLENGTH"]);
				
				string value = GetEncodingString(txt, length);
				
				string name = (string)dt.Rows[i]["ColName"];
				name = NameCol2Prop(name).ToString();
				
				SetValue(model, name, value);
				
				txt = CutStringByLength(txt, length);
				
			}
		}

		/// <summary>
		/// Takes the first len encoded bytes; when the string is shorter, the zero bytes left in
		/// target become spaces and are trimmed away.
		/// </summary>
		private string GetEncodingString(string str, int len) {
			
			byte[] temp = ConfigHelper.TxtCoding.GetBytes(str);
			
			byte[] target = new byte[len];
			for (int i = 0; i < len && i < temp.Length; i++) {
				target[i] = temp[i];
			}
			
			return ConfigHelper.TxtCoding.GetString(target).Replace("\0", " ").Trim();
		}

		private string CutStringByLength(string str, int len) {
			byte[] temp = ConfigHelper.TxtCoding.GetBytes(str);
			
			if (temp.Length <= len) {
				return "";
			}
			
			byte[] target = new byte[temp.Length - len];
			for (int i = 0; i < (temp.Length - len); i++) {
				target[i] = temp[len + i];
			}
			
			return ConfigHelper.TxtCoding.GetString(target).Replace("\0", " ");
		}

		/// <summary>
		/// Starts from the prefix already in txt and appends every field in template order. A
		/// missing or null column becomes an empty string before formatting, and format 0000
		/// applied to the int 7 gives 0007.
		/// </summary>
		private string GetModelPropertyByName(Hashtable table, string txt) {

			string tempStr = txt;

			for (int i = 1; i < dt.Rows.Count; i++) {

				int length = Convert.ToInt32(dt.Rows[i]["FIELDLENGTH"]);
				string format = dt.Rows[i]["FIELDFORMAT"].ToString();
				string align = dt.Rows[i]["FIELDALIGN"].ToString();

				object temp =  (table[dt.Rows[i]["ColName"].ToString()] == null ? "" : table[dt.Rows[i]["ColName"].ToString()]);

				string str = string.Format("{0:"+ format + "}", temp);	//不管属性的真实类型是什么，都得转化为 String 进行处理

				tempStr += GetDeCodingString(str, length, align);

			}
			

		return tempStr;

		}

		/// <summary>
		/// A value whose byte length fits is padded to exactly len, on the right for L or the left
		/// for R, and any other align throws. A longer value is cut to its first len bytes.
		/// </summary>
		private string GetDeCodingString(string str, int len, string align) {
			
			byte[] temp = ConfigHelper.TxtCoding.GetBytes(str);
			int temlen = temp.Length;
			
			if (temlen <= len) {
				if (align == "L") {
					return str + ATxtDao.GetDeclareLengthSpace(len - temlen);
				} else if (align == "R") {
					return ATxtDao.GetDeclareLengthSpace(len - temlen) + str;
				} else {
					throw new BellaLioException("模版中某个align的格式不正确！");
				}	
			}
			
			byte[] target = new byte[len];

			for (int i = 0; i < len; i++) {
				target[i] = temp[i];
			}
			
			return ConfigHelper.TxtCoding.GetString(target).Replace("\0", " ");	

		}
		
		/// <summary>
		/// For tagged records this builds a prefix exactly INNORMAL_LENGTH wide: with width 8 and
		/// name AB it is &lt;, AB, four padding positions and &gt;. A name too long for the width
		/// leaves txt unchanged.
		/// </summary>
		private string AddTemplatePrifix(string txt) {
			
			if (INNORMAL_LENGTH - 2 < 0) {
				throw new BellaLioException("模版中定义的尖括号长度不符合规范！");
			}
			
			//规定尖括号长度为vector的长度，把模版名写在尖括号中
			if (Txt_Type == "Y") {
				//包含左右两个尖括号的长度
				int templateNameTemp = ATxtDao.GetStringRealLength(_templateName.Trim());
				if (INNORMAL_LENGTH - 2 - templateNameTemp >= 0) {
					string templateName = _templateName.Trim() + ATxtDao.GetDeclareLengthSpace(INNORMAL_LENGTH - 2 - templateNameTemp);
					txt = txt + "<" + templateName  + ">";
				}
			}
			return txt;
		}
		

		public bool IsNormalTxt() {
			if (Txt_Type == "Y") {
				return false;
			} else if ( Txt_Type == "N") {
				return true;
			} else {
				throw new BellaLioException("模版中的报文类型定义不正确！");
			}
		}

		/// <summary>
		/// Plain-file decoding: every line from the start of the stream, blank ones included,
		/// becomes one model, and disposing the reader closes the connection's stream.
		/// </summary>
		public IList TranslateTxt(TxtConnection conn) {

			IList records = new ArrayList();
			using (StreamReader sr = new StreamReader(conn.Stream, ConfigHelper.TxtCoding)) {
				conn.Stream.Position = 0;
				string line = "";
				while ((line = sr.ReadLine()) != null) {
					object model = GetModelInstance();
					SetModelProperty(model, line);
					records.Add(model);
				}
			}
			return records;
		}

		public IList TranslateTxt(TxtMessage msg) {
			IList records = new ArrayList();
			for (int i = 0; i < msg.GetLines().Count; i++) {
				records.Add(TranslateLine((TxtLine)msg.GetLines()[i]));
			}
			
			return records;
		}
		

		public IModel TranslateLine(TxtLine line) {
			
			string txt = line.Txtbody;
			object model = GetModelInstance();
			
			SetModelProperty(model, txt);
			return (IModel)model;
		}
		
		/// <summary>
		/// Starts from an empty line, so the output is the optional name prefix followed by all the
		/// fixed-width fields.
		/// </summary>
		public string GetWritingTxt(TxtConnection conn, Hashtable table) {
			string line = "";
			return GetWritingLine(table, line);
		}		
	}	
}
