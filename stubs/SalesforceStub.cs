// Stand-in for Salesforce's SOAP partner API (not Salesforce): answers login and describeGlobal
// for the users and objects of data.xml, on 127.0.0.1, for tests and tries on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SalesforceStub
{
	public class StubServer
	{
		static readonly XNamespace soapenv = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
		static readonly XNamespace sf = "urn:partner.soap.sforce.com";
		static readonly XNamespace fault = "urn:fault.partner.soap.sforce.com";

		readonly HttpListener listener = new HttpListener();
		readonly XElement org;
		readonly HashSet<string> sessions = new HashSet<string>();

		// The address to type into the login URL box
		public string Url { get; }

		public StubServer(int port)
		{
			org = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
			Url = "http://127.0.0.1:" + port;
			listener.Prefixes.Add(Url + "/");
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }   // closed
				Answer(context);
			}
		}

		void Answer(HttpListenerContext context)
		{
			XDocument request = XDocument.Load(context.Request.InputStream);
			XElement call = request.Root.Element(soapenv + "Body").Elements().First();
			XElement answer;
			if (call.Name == sf + "login")
			{
				answer = Login((string)call.Element(sf + "username"), (string)call.Element(sf + "password"), context.Request.Url.GetLeftPart(UriPartial.Path));
			}
			else if (call.Name == sf + "describeGlobal")
			{
				answer = DescribeGlobal((string)request.Root.Descendants(sf + "sessionId").FirstOrDefault());
			}
			else
			{
				answer = Fault("UNKNOWN_EXCEPTION", "Not served by this stand-in: " + call.Name.LocalName);
			}
			context.Response.StatusCode = answer.Name == soapenv + "Fault" ? 500 : 200;
			context.Response.ContentType = "text/xml; charset=utf-8";
			byte[] body = Encoding.UTF8.GetBytes(new XElement(soapenv + "Envelope",
				new XAttribute(XNamespace.Xmlns + "soapenv", soapenv), new XAttribute(XNamespace.Xmlns + "xsi", xsi),
				new XAttribute(XNamespace.Xmlns + "sf", fault), new XElement(soapenv + "Body", answer)).ToString());
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		XElement Login(string username, string password, string serverUrl)
		{
			bool known = org.Elements("user").Any(u => (string)u.Attribute("username") == username && (string)u.Attribute("password") == password);
			if (!known)
			{
				return Fault("INVALID_LOGIN", "Invalid username, password, security token; or user locked out.");
			}
			string sessionId = Guid.NewGuid().ToString("N");
			// Sessions here never expire, unlike Salesforce sessions, which time out.
			lock (sessions) { sessions.Add(sessionId); }
			// Salesforce's login result also carries userId, userInfo, metadataServerUrl and more,
			// and its serverUrl points at the org's instance; here only serverUrl and sessionId
			// are sent, and serverUrl is the very URL the login was posted to.
			return new XElement(sf + "loginResponse", new XElement(sf + "result",
				new XElement(sf + "serverUrl", serverUrl),
				new XElement(sf + "sessionId", sessionId)));
		}

		XElement DescribeGlobal(string sessionId)
		{
			lock (sessions)
			{
				if (sessionId == null || !sessions.Contains(sessionId))
				{
					return Fault("INVALID_SESSION_ID", "Invalid Session ID found in SessionHeader: Illegal Session");
				}
			}
			// Each sobjects entry holds only name, custom, keyPrefix and customSetting, where
			// Salesforce also gives label, queryable and many more fields.
			return new XElement(sf + "describeGlobalResponse", new XElement(sf + "result",
				org.Elements("object").Select(o => new XElement(sf + "sobjects",
					new XElement(sf + "name", (string)o.Attribute("name")),
					new XElement(sf + "custom", (string)o.Attribute("custom")),
					o.Attribute("keyPrefix") == null
						? new XElement(sf + "keyPrefix", new XAttribute(xsi + "nil", "true"))
						: new XElement(sf + "keyPrefix", (string)o.Attribute("keyPrefix")),
					new XElement(sf + "customSetting", (string)o.Attribute("customSetting"))))));
		}

		static XElement Fault(string code, string message)
		{
			return new XElement(soapenv + "Fault",
				new XElement("faultcode", "sf:" + code),
				new XElement("faultstring", code + ": " + message),
				new XElement("detail", new XElement(fault + "fault",
					new XElement(fault + "exceptionCode", code), new XElement(fault + "exceptionMessage", message))));
		}

		// SalesforceStub.exe [port]: serves until the process is ended
		static void Main(string[] args)
		{
			StubServer server = new StubServer(args.Length > 0 ? int.Parse(args[0]) : 8080);
			server.Start();
			Console.WriteLine("Salesforce stand-in at " + server.Url + " (users and objects: data.xml)");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
