/*
 * Decodes files whose records carry a bracketed template-name prefix, keeping only lines tagged
 * with this translater's template name and handing their bodies to the cached template. Writing is
 * delegated to the same template.
 */
using System;
using System.Collections;
using System.IO;

namespace com.obvolor.BellaLio.Txt {
	/// <summary>
	/// 用于解析特殊文本格式的文本编解码器
	/// </summary>
	internal class TxtLineTranslater : ITxtTranslatable {
		private string _templatePath;
		private TxtConnection _conn;
		private string _templateName;
		private Type _dbcols;
		private Type _cols;
		private Type _model;
		
		public TxtLineTranslater(TxtConnection conn, string templatePath, string templateName, Type dbcols, Type cols, Type model) {
			_conn = conn;
			_templatePath = templatePath;
			_templateName = templateName;
			_dbcols = dbcols;
			_cols = cols;
			_model = model;

		}

		public IList TxtTranslate() {
			TxtTemplate template = TemplateFactory.GetTemplate(_templatePath, _templateName, _dbcols, _cols, _model);
			using (StreamReader sr = new StreamReader(_conn.Stream, ConfigHelper.TxtCoding)) {
				// Rewinding before the first read makes decoding start at the file's beginning;
				// disposing the reader at the end also closes the connection's stream.
				_conn.Stream.Position = 0;
				string line = "";
				TxtMessage msg = new TxtMessage();
				int index = 0;
				while ((line = sr.ReadLine()) != null) {
					//是尾部模版，不予处理
					if (line.StartsWith("</")) {
						continue;
					}
					
					//不是定义标示：在第一个定义行之前则跳过，之后出现则说明不符合规范
					if (!line.StartsWith("<")) {
						if (index == 0) {
							continue;						
						} else {
							throw new BellaLioException("无法解析此报文，请检查报文格式是否正确！");
						}
					}
					
					TxtLine txtLine = new TxtLine(line);
					if (txtLine.TemplateName == _templateName) {
						msg.AddLine(txtLine);
					}
					index++;
				}
				return template.TranslateTxt(msg);
			}

		}

		public string GetWritingTxt(Hashtable table) {
			TxtTemplate template = TemplateFactory.GetTemplate(_templatePath, _templateName, _dbcols, _cols, _model);
			return template.GetWritingTxt(_conn, table);
		}
	}
}
