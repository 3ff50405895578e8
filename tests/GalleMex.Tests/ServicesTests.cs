/*
 * Exercises the BridaNixServices client against Harness.Server and asserts on the data each call
 * returns. xUnit builds a new class instance for every test, so each test gets its own client,
 * initialised in the constructor before any call. Results for call logs and contacts arrive
 * through callbacks that the tests capture into locals, and the assertions rely on those callbacks
 * having run by the time the call returns.
 */
using System;
using System.Linq;
using GalleMex.BridaNix_Connection;
using GalleMex.CallLogService;
using GalleMex.VoipService;
using Xunit;

namespace GalleMex.Tests
{
    /// <summary>
    /// BridaNixServices against the server stand-in: each answer comes back filled from what the
    /// server holds, and the server holds what was sent.
    /// </summary>
    public class ServicesTests
    {
        private readonly BridaNixServices _services = new BridaNixServices();

        public ServicesTests()
        {
            // Init has to run before any service call, which is why it sits in the constructor.
            _services.Init(Harness.Server);
        }

        [Fact]
        public void LoginReadsEveryLineWithItsSettings()
        {
            var lines = _services.Login("alice", "alice123", out int userId);

            Assert.Equal(101, userId);
            Assert.Equal(new[] { "101", "102" }, lines.Select(l => l.PublicPhoneExtension));
            Assert.True(lines[0].OptionsAutoRecordCalls && lines[0].OptionsEnablePersonalCalls);
            Assert.Equal("127.0.0.1", lines[0].SipServer);
            Assert.Equal(new Guid("6f1d2c3b-1a2b-4c5d-8e9f-000000000101"), lines[0].VoipAccountGuid);
        }

        [Fact]
        public void WrongPasswordGetsNoLines()
        {
            Assert.Empty(_services.Login("alice", "wrong", out int userId));
            // A failed login gives back an empty list and sets userId to -1.
            Assert.Equal(-1, userId);
        }

        [Fact]
        public void CallLogIsCreatedReadModifiedListedAndDeleted()
        {
            // Starting at -1 lets the check that id is greater than 0 prove the callback actually
            // delivered an id.
            int id = -1;
            _services.CreateCallLog("alice", "alice123", "Call with 5559876", "5559876", false, 1, 1, "101", (logId, phone) => id = logId, null);
            Assert.True(id > 0);
            Assert.Equal("5559876", _services.GetCallLogNumber("alice", "alice123", id));

            // Changes are sent as "Field=Value" strings.
            _services.ModifyCallLog("alice", "alice123", id, new ArrayOfString { "Subject=Changed" });
            CallLogInfo[] logs = null;
            // 101 is the userId that alice's login returns.
            _services.GetCallLogs("alice", "alice123", 101, l => logs = l);
            Assert.Equal("Changed", logs.Single(l => l.CallLogID == id).Subject);

            _services.DeleteCallLog("alice", "alice123", id);
            _services.GetCallLogs("alice", "alice123", 101, l => logs = l);
            Assert.DoesNotContain(logs, l => l.CallLogID == id);
        }

        [Fact]
        public void ContactsHandshakeAndUpload()
        {
            ContactItem[] contacts = null;
            _services.GetContacts("alice", "alice123", c => contacts = c);
            Assert.Contains(contacts, c => c.Name == "Front Desk" && c.PhoneNumber == "5551000");

            var token = _services.GetHandShake("alice", "alice123");
            // The token is URL-escaped before it goes into the query string.
            Assert.Contains("valid", Harness.Get("Login.aspx?handshake=" + Uri.EscapeDataString(token)));

            int first = _services.Upload("alice", "alice123", 1, null, "rec_5551001.wav", 0, false, new byte[] { 1, 2 });
            // The second chunk passes the id from the first call, the value 2 (the length of the
            // first chunk) and true; getting the same id back shows both chunks belong to one
            // upload.
            int second = _services.Upload("alice", "alice123", 1, first, "rec_5551001.wav", 2, true, new byte[] { 3 });
            Assert.Equal(first, second);
        }
    }
}
