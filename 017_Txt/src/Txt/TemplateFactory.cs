/*
 * Caches parsed TxtTemplate objects in a static table keyed only by template path. A file is
 * parsed once, and later calls with that path get the first template built, whatever other
 * arguments they pass.
 */
using System;
using System.Collections;

namespace com.obvolor.BellaLio.Txt {
	internal class TemplateFactory {
		private static Hashtable templatePools = new Hashtable();
				
		public static TxtTemplate GetTemplate(string path, string name, Type dbcols, Type cols, Type modelType) {
			if (templatePools.ContainsKey(path)) {
				return (TxtTemplate)templatePools[path];
			} else {
				TxtTemplate template = new TxtTemplate(path, name, dbcols, cols, modelType);
				templatePools.Add(path, template);
				return template;
			}
		}
	}
}
