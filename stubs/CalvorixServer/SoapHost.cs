// Stand-in server: a small HTTP host on 127.0.0.1 for the SOAP RPC/encoded services the program's
// proxies (SoapHttpClientProtocol with [SoapRpcMethod]) call, and for the files it downloads.
// A request's body element names the method; its parameters are read and the result written with
// the SOAP encoding the proxies use (XmlSerializer over SoapReflectionImporter mappings).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace CalvorixServer
{
	public class SoapHost
	{
		private const string Env = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string Enc = "http://schemas.xmlsoap.org/soap/encoding/";
		private readonly HttpListener listener = new HttpListener();
		private readonly Dictionary<string, object> services = new Dictionary<string, object>();
		private readonly string files;

		/// <param name="prefix">e.g. http://127.0.0.1:8480/</param>
		/// <param name="files">folder served under /calvorix/files/</param>
		public SoapHost(string prefix, string files)
		{
			listener.Prefixes.Add(prefix);
			this.files = files;
		}

		/// <summary>a service answering at /calvorix/name, its methods in namespace ns</summary>
		public void Add(string name, object service)
		{
			services[name.ToLowerInvariant()] = service;
		}

		public void Start()
		{
			listener.Start();
			listener.BeginGetContext(OnRequest, null);
		}

		public void Stop()
		{
			listener.Close();
		}

		private void OnRequest(IAsyncResult ar)
		{
			HttpListenerContext ctx;
			try
			{
				ctx = listener.EndGetContext(ar);
				listener.BeginGetContext(OnRequest, null);
			}
			catch (Exception)
			{
				return;   // stopped
			}
			try
			{
				lock (this) Handle(ctx);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				Fault(ctx, e is TargetInvocationException ? e.InnerException : e);
			}
		}

		private void Handle(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath;
			string name = path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant();
			if (ctx.Request.HttpMethod == "GET" && path.StartsWith("/calvorix/files/"))
			{
				SendFile(ctx, Path.Combine(files, Uri.UnescapeDataString(path.Substring("/calvorix/files/".Length))));
				return;
			}
			object service;
			if (!services.TryGetValue(name, out service))
			{
				ctx.Response.StatusCode = 404;
				ctx.Response.Close();
				return;
			}
			XmlTextReader reader = new XmlTextReader(ctx.Request.InputStream);
			reader.ReadStartElement("Envelope", Env);
			reader.MoveToContent();
			if (reader.LocalName == "Header") { reader.Skip(); reader.MoveToContent(); }
			reader.ReadStartElement("Body", Env);
			reader.MoveToContent();
			string ns = reader.NamespaceURI;
			MethodInfo m = service.GetType().GetMethod(reader.LocalName);
			if (m == null) throw new InvalidOperationException("no method " + reader.LocalName);

			SoapReflectionImporter importer = new SoapReflectionImporter();
			ParameterInfo[] ps = m.GetParameters();
			XmlReflectionMember[] args = new XmlReflectionMember[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				args[i] = new XmlReflectionMember();
				args[i].MemberName = ps[i].Name;
				args[i].MemberType = ps[i].ParameterType;
			}
			XmlReflectionMember result = new XmlReflectionMember();
			result.MemberName = "result";
			result.MemberType = m.ReturnType;
			XmlSerializer[] sers = XmlSerializer.FromMappings(new XmlMapping[] {
				importer.ImportMembersMapping(m.Name, ns, args, true, true, false),
				importer.ImportMembersMapping(m.Name + "Response", ns, new XmlReflectionMember[] { result }, true, true, false) });

			object[] values = (object[])sers[0].Deserialize(reader, Enc);
			object answer = m.Invoke(service, values);
			Envelope(ctx, 200, w => sers[1].Serialize(w, new object[] { answer }));
		}

		private void Envelope(HttpListenerContext ctx, int status, Action<XmlWriter> body)
		{
			MemoryStream ms = new MemoryStream();
			XmlTextWriter w = new XmlTextWriter(ms, new UTF8Encoding(false));
			w.WriteStartDocument();
			w.WriteStartElement("soap", "Envelope", Env);
			w.WriteAttributeString("xmlns", "soapenc", null, Enc);
			w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
			w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
			w.WriteStartElement("soap", "Body", Env);
			w.WriteAttributeString("soap", "encodingStyle", Env, Enc);
			body(w);
			w.WriteEndElement();
			w.WriteEndElement();
			w.Flush();
			ctx.Response.StatusCode = status;
			ctx.Response.ContentType = "text/xml; charset=utf-8";
			byte[] b = ms.ToArray();
			ctx.Response.OutputStream.Write(b, 0, b.Length);
			ctx.Response.Close();
		}

		private void Fault(HttpListenerContext ctx, Exception e)
		{
			try
			{
				Envelope(ctx, 500, w =>
				{
					w.WriteStartElement("soap", "Fault", Env);
					w.WriteElementString("faultcode", "soap:Server");
					w.WriteElementString("faultstring", e.Message);
					w.WriteEndElement();
				});
			}
			catch (Exception)
			{
			}
		}

		private static void SendFile(HttpListenerContext ctx, string file)
		{
			if (!File.Exists(file))
			{
				ctx.Response.StatusCode = 404;
				ctx.Response.Close();
				return;
			}
			byte[] data = File.ReadAllBytes(file);
			ctx.Response.ContentType = "application/octet-stream";
			ctx.Response.ContentLength64 = data.Length;
			ctx.Response.OutputStream.Write(data, 0, data.Length);
			ctx.Response.Close();
		}
	}
}
