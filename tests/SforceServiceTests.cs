/*
 * Runs the SforceService client against StubServer on a free loopback port. xUnit builds one
 * StubFixture for the whole class and disposes it after the last test, so all tests share one
 * server and its set of issued sessions. Each test builds its own SforceService pointed at the
 * login URL and checks either a result or the fault code the server sends.
 */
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
			// Port 0 makes the system pick a free port; the probe is stopped at once so that
			// StubServer's HttpListener can bind it.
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
			// Login passes only if data.xml holds a user with exactly this username and password.
			LoginResult result = binding.login("admin@example.com", "stub-password-1");

			Assert.False(string.IsNullOrEmpty(result.sessionId));
			Assert.StartsWith("http://127.0.0.1:", result.serverUrl);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			SforceService binding = new SforceService { Url = loginUrl };
			SoapException refused = Assert.Throws<SoapException>(() => binding.login("admin@example.com", "wrong"));

			// The stub's faultcode reads sf:INVALID_LOGIN, and its envelope binds sf to the fault
			// namespace, so Code.Name is the bare code.
			Assert.Equal("INVALID_LOGIN", refused.Code.Name);
		}

		[Fact]
		public void DescribeGlobalListsTheOrgsObjects()
		{
			SforceService binding = new SforceService { Url = loginUrl };
			LoginResult result = binding.login("reader@example.com", "stub-password-2");
			// describeGlobal goes to serverUrl with the session in a header, and the server looks
			// that session up in the set that login filled.
			binding.Url = result.serverUrl;
			binding.SessionHeaderValue = new SessionHeader { sessionId = result.sessionId };

			DescribeGlobalSObjectResult[] objects = binding.describeGlobal().sobjects;

			Assert.Equal(7, objects.Length);
			DescribeGlobalSObjectResult setting = Assert.Single(objects, o => o.name == "Region_Setting__c");
			Assert.True(setting.custom && setting.customSetting);
			Assert.Equal("a02", setting.keyPrefix);
			// An object without keyPrefix is sent with xsi:nil, which reads back as null.
			Assert.Null(Assert.Single(objects, o => o.name == "AccountShare").keyPrefix);
		}

		[Fact]
		public void DescribeGlobalRefusesASessionItNeverIssued()
		{
			SforceService binding = new SforceService { Url = loginUrl };
			binding.SessionHeaderValue = new SessionHeader { sessionId = "never-issued" };

			SoapException refused = Assert.Throws<SoapException>(() => binding.describeGlobal());

			Assert.Equal("INVALID_SESSION_ID", refused.Code.Name);
		}
	}
}
