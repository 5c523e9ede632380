/*
 * Drives each component through its interface type, collecting event arguments in lists or
 * counters and comparing them after a set sequence of connects, registrations and sends. Actions
 * taken before Connect check the not-connected path.
 */
using System.Collections.Generic;
using System.Linq;
using CalbeDor.Stubs;
using Xunit;

namespace CalbeDor.Tests
{
    /// <summary>
    /// The library's jobs on the stand-in of stubs/, joined as the example joins them: each event
    /// goes from the component through the project's provider and sink helper to the handler.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Messages to this number come back and are stored; other numbers only get an ID.
        /// </summary>
        private const string OwnNumber = "+15550100";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts unconnected, with IDs
        /// from 1 and no stored messages.
        /// </summary>
        private readonly Modem m_Modem = new Modem(OwnNumber);
        private readonly SMSDriver m_Driver;

        public JobTests()
        {
            // Sharing m_Modem means Connect here also lets messages and requests built on it
            // succeed.
            m_Driver = new SMSDriverStandIn(m_Modem);
        }

        private SMSMessageStandIn Message(string recipient)
        {
            return new SMSMessageStandIn(m_Modem) { Recipient = recipient, Text = "Hi" };
        }

        [Fact]
        public void SendAndTraceReportsEachMessagesIdAndStatus()
        {
            List<(uint, uint)> statuses = new List<(uint, uint)>();
            m_Driver.SMSStatusChanged += (nID, nStatusCode) => statuses.Add((nID, nStatusCode));

            // Before Connect this reports ID 0 with status 2 and takes no ID, so the two sends
            // after Connect get IDs 1 and 2 with status 1.
            Message("+15550199").SendAndTrace(m_Driver);
            m_Driver.Connect();
            Message("+15550199").SendAndTrace(m_Driver);
            Message("+15550199").SendAndTrace(m_Driver);

            Assert.Equal(new[] { (0u, 2u), (1u, 1u), (2u, 1u) }, statuses);
        }

        [Fact]
        public void SendWithReplyDeliversTheUssdReply()
        {
            List<(string, uint, string)> replies = new List<(string, uint, string)>();
            m_Driver.USSDReply += (sContent, nCode, sRcpt) => replies.Add((sContent, nCode, sRcpt));
            m_Driver.Connect();

            // Dial answers "Reply to " plus the code, so this gives "Reply to *100#", code 0 and
            // the own number.
            new USSDRequestStandIn(m_Modem) { Code = "*100#" }.SendWithReply(m_Driver);

            Assert.Equal(("Reply to *100#", 0u, OwnNumber), Assert.Single(replies));
        }

        [Fact]
        public void IncomingSmsReachesTheHandlerOnlyWhileRegistered()
        {
            SMSHandler handler = new SMSHandlerStandIn(m_Modem);
            List<ISMSMessage> received = new List<ISMSMessage>();
            handler.IncomingSMS += pSMS => received.Add((ISMSMessage)pSMS);
            handler.Register();
            // Modem.Send checks the connection first, so Send would throw without this.
            m_Driver.Connect();

            SMSMessageStandIn message = Message(OwnNumber);
            // The first Send reaches the registered handler with the same object; after Unregister
            // the second is stored but delivered to nobody, leaving one entry.
            message.Send();
            handler.Unregister();
            message.Send();

            Assert.Same(message, Assert.Single(received));
        }

        [Fact]
        public void MemoryReadsRemovesAndClearsTheStoredMessages()
        {
            SMSMemory memory = new SMSMemoryStandIn(m_Modem);
            List<string> outcomes = new List<string>();
            memory.Completed += () => outcomes.Add("Completed");
            memory.Failed += sError => outcomes.Add("Failed: " + sError);

            // Before Connect, Read raises Failed and takes nothing; after both sends, the second
            // Read raises Completed and takes them in send order.
            memory.Read();
            m_Driver.Connect();
            SMSMessageStandIn first = Message(OwnNumber);
            SMSMessageStandIn second = Message(OwnNumber);
            first.Send();
            second.Send();
            memory.Read();

            Assert.Equal(new[] { "Failed: The modem is not connected.", "Completed" }, outcomes);
            Assert.Same(second, memory.Item(1));
            Assert.Equal(new object[] { first, second }, memory.Cast<object>());

            // Remove drops the message from both the read list and the modem's store, so the next
            // Read still takes only the second.
            memory.Remove(0);
            Assert.Equal(new object[] { second }, memory.Cast<object>());
            memory.Read();
            Assert.Equal(new object[] { second }, memory.Cast<object>());

            // Clear empties both lists, so the next Read raises Completed yet takes nothing.
            memory.Clear();
            Assert.Empty(memory);
            memory.Read();
            Assert.Empty(memory);
        }

        [Fact]
        public void ProvidersCallEachAddedHandlerOncePerAdd()
        {
            int first = 0, second = 0, replies = 0;
            _ISMSDriverEvents_SMSStatusChangedEventHandler firstHandler = (nID, nStatusCode) => first++;
            _ISMSDriverEvents_SMSStatusChangedEventHandler secondHandler = (nID, nStatusCode) => second++;
            _ISMSDriverEvents_SMSStatusChangedEventHandler neverAdded = (nID, nStatusCode) => { };
            SMSMessageStandIn message = Message("+15550199");
            m_Driver.Connect();

            // The test expects removing a handler that was never added to change nothing.
            m_Driver.SMSStatusChanged -= neverAdded;
            m_Driver.USSDReply += (sContent, nCode, sRcpt) => replies++;
            m_Driver.SMSStatusChanged += firstHandler;
            m_Driver.SMSStatusChanged += secondHandler;
            // Each handler runs once, and a status change doesn't call the USSDReply handler: (1,
            // 1, 0).
            message.SendAndTrace(m_Driver);
            Assert.Equal((1, 1, 0), (first, second, replies));

            m_Driver.SMSStatusChanged -= firstHandler;
            m_Driver.SMSStatusChanged -= neverAdded;
            // Only secondHandler is left, so second goes from 1 to 2.
            message.SendAndTrace(m_Driver);
            Assert.Equal((1, 2, 0), (first, second, replies));

            // Adding secondHandler again registers it twice, so one status change counts it twice:
            // 2 to 4.
            m_Driver.SMSStatusChanged += secondHandler;
            message.SendAndTrace(m_Driver);
            Assert.Equal((1, 4, 0), (first, second, replies));

            // One removal drops one of its two adds: 4 to 5.
            m_Driver.SMSStatusChanged -= secondHandler;
            message.SendAndTrace(m_Driver);
            Assert.Equal((1, 5, 0), (first, second, replies));

            // This removes its last add, so second stays 5 while the USSD reply counts 1.
            m_Driver.SMSStatusChanged -= secondHandler;
            message.SendAndTrace(m_Driver);
            new USSDRequestStandIn(m_Modem) { Code = "*100#" }.SendWithReply(m_Driver);
            Assert.Equal((1, 5, 1), (first, second, replies));
        }
    }
}
