/*
 * Plain data types describe network egress checks and their outcomes, with no logic beyond
 * constructors and one display string. An EgressTest names a protocol, host and port, and its
 * outcome arrives as a TestResult. ResultRecord combines the test, that result, the chosen adapter
 * and the profile into one flat record of strings and numbers. ResultRun holds the tallies for a
 * whole run.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace CybeDex.Egress.Native
{
    internal sealed class TestResult
    {
        /// <summary>
        /// Nullable, so a result can be true, false or null, a third state the type leaves open.
        /// </summary>
        public bool? Success;
        public string Detail;
        public string EvidenceTier; public string ResolvedRemote; public string LocalEndpoint;

        /// <summary>
        /// Defaults the tier to "Unknown" and both endpoints to empty strings, so ResultRecord
        /// copies non-null text.
        /// </summary>
        public TestResult(bool? success, string detail)
            : this(success, detail, "Unknown", string.Empty, string.Empty)
        {
        }

        public TestResult(bool? success, string detail, string evidenceTier, string resolvedRemote, string localEndpoint)
        {
            Success = success;
            Detail = detail;
            EvidenceTier = evidenceTier;
            ResolvedRemote = resolvedRemote;
            LocalEndpoint = localEndpoint;
        }
    }

    internal sealed class ResultRecord
    {
        public string Name;
        public string Profile; public string Protocol; public string Target; public string Adapter; public string LocalAddress; public string EvidenceTier; public string ResolvedRemote; public string LocalEndpoint;
        public string Status;
        public string Detail;
        public int ElapsedMs;
        public DateTime StartedAt;

        public ResultRecord(EgressTest test, string status, TestResult result, int elapsedMs, DateTime startedAt, AdapterOption adapter, EndpointProfile profile)
        {
            // Both test and result must be non-null. A null profile becomes "Unknown", and a null
            // adapter becomes "Automatic route" with an empty LocalAddress. Host "example.org"
            // with port 443 gives Target "example.org:443". Status comes from the caller, not from
            // result.Success.
            Name = test.Name; Profile = profile == null ? "Unknown" : profile.Name; Protocol = test.Protocol; Target = test.Host + ":" + test.Port; Adapter = adapter == null ? "Automatic route" : adapter.ToString(); LocalAddress = adapter == null || adapter.Address == null ? string.Empty : adapter.Address.ToString(); EvidenceTier = result.EvidenceTier; ResolvedRemote = result.ResolvedRemote; LocalEndpoint = result.LocalEndpoint; Status = status; Detail = result.Detail; ElapsedMs = elapsedMs; StartedAt = startedAt;
        }
    }

    internal sealed class ResultRun
    {
        public DateTime Timestamp;
        public string Profile;
        public int Passed;
        public int Blocked;
        public int Ready;
        public int Total;
        public string Comparison;

        /// <summary>
        /// The caller supplies all counts; nothing checks that Passed, Blocked and Ready add up to
        /// Total.
        /// </summary>
        public ResultRun(DateTime timestamp, string profile, int passed, int blocked, int ready, int total, string comparison)
        {
            Timestamp = timestamp; Profile = profile; Passed = passed; Blocked = blocked; Ready = ready; Total = total; Comparison = comparison;
        }
    }

    internal sealed class EgressTest
    {
        public string Name; public string Protocol; public string Host; public int Port;

        public EgressTest(string name, string protocol, string host, int port)
        {
            Name = name; Protocol = protocol; Host = host; Port = port;
        }
    }

    internal sealed class AdapterOption
    {
        public string Name; public IPAddress Address;

        public AdapterOption(string name, IPAddress address)
        {
            Name = name; Address = address;
        }

        public override string ToString()
        {
            return Address == null ? Name : Name + " (" + Address + ")";
        }
    }

    internal sealed class EndpointProfile
    {
        public string Name;

        public EndpointProfile(string name)
        {
            Name = name;
        }
    }
}
