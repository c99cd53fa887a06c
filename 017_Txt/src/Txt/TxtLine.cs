/*
 * Splits one tagged text line into the trimmed name inside its first angle brackets and the body
 * after the first closing bracket; for "<ABC >12345" the name is ABC and the body 12345.
 */
using System;

namespace com.obvolor.BellaLio.Txt {
	internal class TxtLine {
		private string templateName;
		private string txtbody;

		public TxtLine(string line) {
			try {
				templateName = GetTemplateName(line);
				txtbody = GetBody(line);
			} catch (BellaLioException e) {
				throw e;
			}
		}
		
		public string TemplateName {
			get {
				return templateName;
			}
		}
		
		public string Txtbody {
			get {
				return txtbody;
			}
		}

		private string GetBody(string line) {
			int index = line.IndexOf(">");
			return line.Substring(index + 1);
		}
		
		private string GetTemplateName(string line) {
			int left = line.IndexOf("<");
			int right = line.IndexOf(">");
			
			// A line lacking either bracket is rejected here.
			if (left < 0 || right < 0) {
				throw new BellaLioException("TxtLine 中的 line 格式不正确！");
			}
			
			return line.Substring(left + 1, right - left - 1).Trim();
		}
	}
}
