using System;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using Salesforce_Data_Dictionary_Creator.sf_partner;
using SalesforceStub;
using Xunit;

namespace Salesforce_Data_Dictionary_Creator.Tests
{
	// Starts the Salesforce stand-in of stubs/ on 127.0.0.1 and a free port
	public class StubFixture : IDisposable
	{
		public StubServer Server { get; }

		public StubFixture()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Server = new StubServer(port);
			Server.Start();
		}

		public void Dispose()
		{
			Server.Stop();
		}
	}

	public class SforceServiceTests : IClassFixture<StubFixture>
	{
		readonly string loginUrl;

		public SforceServiceTests(StubFixture stub)
		{
			// As MainWindow's Login builds it from the login URL box
			loginUrl = stub.Server.Url + "/services/Soap/u/" + MainWindow.API_Version;
		}

		[Fact]
		public void LoginGetsASession()
		{
			SforceService binding = new SforceService { Url = loginUrl };
			LoginResult result = binding.login("admin@example.com", "stub-password-1");

			Assert.False(string.IsNullOrEmpty(result.sessionId));
			Assert.StartsWith("http://127.0.0.1:", result.serverUrl);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			SforceService binding = new SforceService { Url = loginUrl };
			SoapException refused = Assert.Throws<SoapException>(() => binding.login("admin@example.com", "wrong"));

			Assert.Equal("INVALID_LOGIN", refused.Code.Name);
		}
	}
}
