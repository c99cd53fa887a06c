/*
 * Base class for data access against a text file instead of a database, reading and appending
 * records through a template-driven translator. The constructor maps the Dao's column enum to the
 * Model's column enum by position and rejects them if their counts differ. Reads parse every line
 * through the translator. Writes render a property table to one line and append it at the end of
 * the connection's stream through a StreamWriter kept on the connection. With no transaction the
 * writer flushes each write; with one it buffers. Exists scans all records and compares key fields
 * as strings.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace	com.obvolor.BellaLio.Txt {
    /// <summary>
    /// 文本接口抽象类
    /// </summary>
    public abstract class ATxtDao : ADaoReflector {
		
		public readonly TxtConnection conn;
		public readonly TxtTransaction trans;
		
		private string templatePath;
		private string templateName;
		private IList modelCols;
		private IList dbCols;
		
	
		public ATxtDao(TxtConnection conn, TxtTransaction trans, Type dbCols, Type dbKeys, Type model, Type cols, Type keys, string templatePath, string templateName) : base(null, dbCols, dbKeys, model, cols, keys) {
			this.conn = conn;
			this.trans = trans;
			this.templatePath = templatePath;
			this.templateName = templateName;

			// Both lists hold enum values in declaration order, and Insert(IModel) pairs them by
			// index, so the two enums must list matching fields in the same order.
			modelCols= Enum.GetValues(this.COLS_TYPE);
			this.dbCols = Enum.GetValues(this.DB_COLS_TYPE);
			
			if (this.dbCols.Count != modelCols.Count) {
				throw new BellaLioException("构造方法出错，Dao 与 Model 相对应的字段枚举值数量不一致！\nDao 中字段为 " + this.dbCols.Count + " 个，Model 类中字段为 " + modelCols.Count + " 个。");
			}
		}
	
		/// 读取文本的所有记录
		public IList QueryAll() {
			ITxtTranslatable translater = TxtFactory.GetTranslater(templatePath, conn, templateName, this.DB_COLS_TYPE, this.COLS_TYPE, this.MODEL_TYPE);
			IList result = translater.TxtTranslate();
			
			return result;
		}


		public IModel QueryOne(string line) {
			TxtLine txtLine = new TxtLine(line);
			TxtTemplate template = TemplateFactory.GetTemplate(templatePath, templateName, this.DB_COLS_TYPE, this.COLS_TYPE, this.MODEL_TYPE);
			
			return template.TranslateLine(txtLine);
		}

		public void InsertHead(string head, int length) {
			OpenWriter();
			
			//包含左右两个尖括号
			int len = length - GetStringRealLength(head);
			string writingHead = "";
			
			if (len - 2 >= 0) {
				writingHead = head + GetDeclareLengthSpace(len - 2);
			} else {
				throw new BellaLioException("Head 的长度大于要求的长度！");
			}
			
			conn.Writer.Write("<" + writingHead  + ">\n");
		}
		
		public void InsertFoot(string foot, int length) {
			//包含左右两个尖括号和报文结束标识（\n）
			int len = length - GetStringRealLength(foot);
			string writingFoot = "";
			
			if (len - 3 >= 0) {
				writingFoot = foot + GetDeclareLengthSpace(len - 2);
			} else {
				throw new BellaLioException("Foot 的长度大于要求的长度！");
			}
			
			conn.Writer.Write("</" + writingFoot  + ">\n");
		}

		/// 插入记录
		public void Insert(IModel model) {
			// Values are read through the Model's column enum but written under the Dao's column
			// names, which relies on the constructor's count check and on matching order.
			Insert(this.dbCols, GetModelValsByCols(model, this.modelCols));
		}
	
	
		public void Insert(IModel model, IList dbCols) {
			Insert(dbCols, GetModelValsByDbCols(model, dbCols));
		}
	
	
		public void Insert(IList cols, IList vals) {
			if (cols.Count != vals.Count) {
				throw new BellaLioException("Insert()方法参数中字段列数和值列数不一致");
			}
			
			ITxtTranslatable translater = TxtFactory.GetTranslater(templatePath, conn, templateName, this.DB_COLS_TYPE, this.COLS_TYPE, this.MODEL_TYPE);
			// Starts from a table built for the model type, so columns that are not listed keep
			// whatever that table holds; listed columns overwrite their entries by enum name.
			Hashtable propertyTable = ModelTypeFactory.GetTable(this.MODEL_TYPE, this);
			
			for (int i = 0; i < cols.Count; i++) {
				propertyTable[cols[i].ToString()] = vals[i];
			}
			
			string writingTxt = translater.GetWritingTxt(propertyTable);
			
			if (conn.Writer == null) {
				conn.Writer = new StreamWriter(conn.Stream, ConfigHelper.TxtCoding);
			}
			// Without a transaction each line is flushed at once; with one, output stays buffered
			// in the writer.
			if (trans == null) {
				conn.Writer.AutoFlush = true;
			} else {
				conn.Writer.AutoFlush = false;
			}
			// Seeking to the end before each write makes every record an append, even if the
			// stream was read or repositioned.
			conn.Stream.Position = conn.Stream.Seek(0, SeekOrigin.End);
			conn.Writer.Write(writingTxt + "\n");
		}

		public static int GetStringRealLength(string str) {
			// Counts bytes, not characters, so a multibyte character in the configured encoding
			// counts more than once.
			byte[] bytes = ConfigHelper.TxtCoding.GetBytes(str);
			return bytes.Length;
		}
		
		public static string GetDeclareLengthSpace(int len) {
			string space = "";
			for (int i = 0; i < len; i++) {
				space += " ";
			}
			
			return space;	
		}



		/// 检查是否存在相同的记录
		public bool Exists(IModel model) {
			return Exists(this.dbCols, GetModelValsByDbCols(model, this.dbCols));
		}
	
	
		public bool Exists(IList cols, IList vals) {

			// A record matches when every key field equals the value given for the column of the
			// same name. Count starts at the number of keys and drops by one per matching key,
			// e.g. a single key ID with value "5" matches a record whose ID reads "5".
			IList keys = Enum.GetValues(this.DB_KEYS_TYPE);
			IList records = QueryAll();
			int count = keys.Count;

			for (int i = 0; i < records.Count; i++) {
				count = keys.Count;
				for (int j = 0; j < keys.Count; j++) {		//将同一个实体中多个主键的值依次判断，全等则继续判断下一个实体对象，直至对比完成。至判断不等时换下一个实体对象继续判断。
					
					object tempRecord = GetProp(records[i], keys[j].ToString());
					string record = tempRecord.ToString();				//取得当前记录的值
					for (int k = 0; k < cols.Count; k++) {
						if (keys[j].ToString() == cols[k].ToString()) {	//当前记录的值是否符合主键条件
							// A null value for a key column is rejected rather than compared.
							if (vals[k] == null) {
								throw new BellaLioException("主键中的值为空");
							}
							if (record == vals[k].ToString()) {	//是否和要查找的关键字一致，一致则count--,是当前实体所有主键的值判断的次数
								count--;
							}
						}
					}
	
				}
				if (count == 0) {
					return true;
				}
			}
	
			return false;
		}
		
		/// <summary>
		/// Creates the writer only once per connection and positions the stream at its end, so
		/// header lines append after existing content.
		/// </summary>
		private void OpenWriter() {
			if (conn.Writer == null) {
				conn.Stream.Position = conn.Stream.Seek(0, SeekOrigin.End);
				conn.Writer = new StreamWriter(conn.Stream, ConfigHelper.TxtCoding);
			}
			if (trans == null) {
				conn.Writer.AutoFlush = true;
			} else {
				conn.Writer.AutoFlush = false;
			}
		}
	}

}
