/*
 * Chooses how a text file is decoded. It loads the cached template for the path; when the
 * definition block marks plain records (N) it returns a whole-file translater, and for tagged
 * records (Y) one that reads tagged lines.
 */
using System;

namespace com.obvolor.BellaLio.Txt {
	internal class TxtFactory {
		public static ITxtTranslatable GetTranslater(string templatePath, TxtConnection conn, string templateName, Type dbcols, Type cols, Type modelType) {
			if (CanWholeTranslate(templatePath, templateName, dbcols, cols, modelType)) {
				return new TxtTemplateTranslater(conn, templatePath, templateName, dbcols, cols, modelType);
			} else {
				return new TxtLineTranslater(conn, templatePath, templateName, dbcols, cols, modelType);
			}
		}
		
		/// <summary>
		/// 判断读取时是否可以一次性读取方式
		/// 如果是一般报文则返回true
		/// 如果是特殊报文则返回false
		/// </summary>
		private static bool CanWholeTranslate(string templatePath, string templateName, Type dbcols, Type cols, Type modelType) {
			TxtTemplate template = TemplateFactory.GetTemplate(templatePath, templateName, dbcols, cols, modelType);
			// Throws if the definition format is neither Y nor N.
			return template.IsNormalTxt();
		}
	}
}
