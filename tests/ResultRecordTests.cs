/*
 * Checks the flat properties ResultRecord exposes for a fully filled row, and the fallbacks when
 * parts are missing.
 */
using System;
using System.Net;
using CybeDex.Egress.Native;
using Xunit;

public class ResultRecordTests
{
    EgressTest test = new EgressTest("Web", "HTTPS", "example.com", 443);

    [Fact]
    public void RowHoldsEveryField()
    {
        var at = DateTime.Now;
        var r = new ResultRecord(test, "Passed", new TestResult(true, "ok", "TLS", "remote", "local"), 42, at, new AdapterOption("eth0", IPAddress.Parse("192.0.2.10")), new EndpointProfile("Office"));
        // Comparing two arrays checks all thirteen properties in one assertion; Target joins host
        // and port with a colon, and Adapter appends the address in parentheses.
        Assert.Equal(new object[] { "Web", "Office", "HTTPS", "example.com:443", "eth0 (192.0.2.10)", "192.0.2.10", "TLS", "remote", "local", "Passed", "ok", 42, at },
            new object[] { r.Name, r.Profile, r.Protocol, r.Target, r.Adapter, r.LocalAddress, r.EvidenceTier, r.ResolvedRemote, r.LocalEndpoint, r.Status, r.Detail, r.ElapsedMs, r.StartedAt });
    }

    [Fact]
    public void MissingPartsFallBack()
    {
        var result = new TestResult(null, "");
        var r = new ResultRecord(test, "Ready", result, 0, DateTime.Now, null, null);
        // With no adapter, no profile and a result lacking tier and endpoints, the record falls
        // back to Unknown, Automatic route or empty text.
        Assert.Equal(new[] { "Unknown", "Automatic route", "", "Unknown", "", "" }, new[] { r.Profile, r.Adapter, r.LocalAddress, r.EvidenceTier, r.ResolvedRemote, r.LocalEndpoint });
        // An adapter without an address still shows its name, but LocalAddress stays empty.
        r = new ResultRecord(test, "Ready", result, 0, DateTime.Now, new AdapterOption("wlan0", null), null);
        Assert.Equal(new[] { "wlan0", "" }, new[] { r.Adapter, r.LocalAddress });
    }
}
