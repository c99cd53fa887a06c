/*
 * Ordered list of parsed TxtLine records; RemoveLine walks backwards so that removing an entry
 * does not shift the index of one still to be checked.
 */
using System.Collections;

namespace com.obvolor.BellaLio.Txt {
	internal class TxtMessage {
		private ArrayList lines;

		public TxtMessage() {
			lines = new ArrayList();
		}

		public void AddLine(TxtLine line) {
			lines.Add(line);
		}

		public ArrayList GetLines() {
			return lines;
		}

		public void RemoveLine(string templateName) {
			for (int i = lines.Count - 1; i >= 0; i--) {
				if (((TxtLine)lines[i]).TemplateName == templateName) {
					lines.RemoveAt(i);
				}
			}
		}
	}

}
