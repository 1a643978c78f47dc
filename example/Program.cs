/*
 * Builds two sample result rows for one endpoint profile, prints every field of each row joined by
 * bars, then tallies the rows' statuses into a run summary and prints it.
 */
using System;
using System.Linq;
using System.Net;
using CybeDex.Egress.Native;

static class Program
{
    static void Main()
    {
        var profile = new EndpointProfile("Office"); var now = DateTime.Now;
        var rows = new[] {
            new ResultRecord(new EgressTest("Web", "HTTPS", "example.com", 443), "Passed", new TestResult(true, "200 OK", "TLS", "203.0.113.5:443", "192.0.2.10:50123"), 120, now, new AdapterOption("eth0", IPAddress.Parse("192.0.2.10")), profile),
            new ResultRecord(new EgressTest("Resolver", "DNS", "dns.example", 53), "Blocked", new TestResult(false, "timed out"), 3000, now, null, profile) };
        foreach (var r in rows)
            Console.WriteLine(string.Join(" | ", r.Name, r.Profile, r.Protocol, r.Target, r.Adapter, r.LocalAddress, r.EvidenceTier, r.ResolvedRemote, r.LocalEndpoint, r.Status, r.Detail, r.ElapsedMs, r.StartedAt));
        // Counts rows by exact status text; with these rows Passed and Blocked are 1 each, Ready
        // is 0 and Total is 2.
        Func<string, int> count = status => rows.Count(r => r.Status == status);
        var run = new ResultRun(now, profile.Name, count("Passed"), count("Blocked"), count("Ready"), rows.Length, "first run");
        Console.WriteLine("{0} {1}: {2} passed, {3} blocked, {4} ready of {5} ({6})", run.Timestamp, run.Profile, run.Passed, run.Blocked, run.Ready, run.Total, run.Comparison);
    }
}
