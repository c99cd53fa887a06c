/*
 * Decodes and encodes plain (N) record files by fetching the cached template for its path on each
 * call and delegating to it. Reading turns every line of the connection's stream into a model, and
 * writing turns a column Hashtable into one fixed-width line.
 */
using System;
using System.Collections;

namespace com.obvolor.BellaLio.Txt {
	/// <summary>
	/// 解析完整特定格式的文本的编解码类
	/// </summary>
	internal class TxtTemplateTranslater : ITxtTranslatable {
		private string _templateName;
		private string _templatePath;
		private TxtConnection _conn;
		private Type _dbcols;
		private Type _cols;
		private Type _modelType;
		
		
		public TxtTemplateTranslater(TxtConnection conn, string templatePath, string templateName, Type dbcols, Type cols, Type modelType) {
			_templateName = templateName;
			_conn = conn;
			_templatePath = templatePath;
			_dbcols = dbcols;
			_cols = cols;
			_modelType = modelType;
		}
		
		public IList TxtTranslate() {
			TxtTemplate template = TemplateFactory.GetTemplate(_templatePath, _templateName, _dbcols, _cols, _modelType);
			return template.TranslateTxt(_conn);
		}

		public string GetWritingTxt(Hashtable table) {
			TxtTemplate template = TemplateFactory.GetTemplate(_templatePath, _templateName, _dbcols, _cols, _modelType);
			return template.GetWritingTxt(_conn, table);
		}
	}
}
