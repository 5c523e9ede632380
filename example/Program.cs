/*
 * Creates one Modem, builds the three components on it, prints every event to the console, then
 * runs each job once and disconnects. Handlers are added, the handler registered and the driver
 * connected before any job runs, since the send and read jobs check the connection and an event
 * raised earlier would go unprinted.
 */
using System;
using CalbeDor.Stubs;

namespace CalbeDor.Example
{
    /// <summary>
    /// Runs the library's jobs on the stand-in of stubs/: the host's part and no more.
    /// Arguments: [number] [text] [ussd code]; the number defaults to the modem's own.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Modem modem = new Modem("+15550100");
            // With no argument the message goes to the modem's own number, so Modem.Send stores it
            // and delivers it to the registered handler, printing IncomingSMS before
            // SMSStatusChanged.
            string number = args.Length > 0 ? args[0] : modem.Number;
            string text = args.Length > 1 ? args[1] : "Hello";
            string code = args.Length > 2 ? args[2] : "*100#";

            SMSDriver driver = new SMSDriverStandIn(modem);
            SMSHandler handler = new SMSHandlerStandIn(modem);
            SMSMemory memory = new SMSMemoryStandIn(modem);

            driver.SMSStatusChanged += (nID, nStatusCode) => Console.WriteLine("SMSStatusChanged: message " + nID + ", status " + nStatusCode);
            driver.USSDReply += (sContent, nCode, sRcpt) => Console.WriteLine("USSDReply: \"" + sContent + "\", code " + nCode + ", recipient " + sRcpt);
            handler.IncomingSMS += pSMS =>
            {
                // pSMS arrives as a plain object, so Recipient and Text are read through dynamic.
                dynamic message = pSMS;
                Console.WriteLine("IncomingSMS: to " + message.Recipient + ": " + message.Text);
            };
            memory.Completed += () => Console.WriteLine("Completed");
            memory.Failed += sError => Console.WriteLine("Failed: " + sError);

            handler.Register();
            driver.Connect();
            new SMSMessageStandIn(modem) { Recipient = number, Text = text }.SendAndTrace(driver);
            new USSDRequestStandIn(modem) { Code = code }.SendWithReply(driver);

            memory.Read();
            int count = 0;
            foreach (dynamic message in memory)
            {
                Console.WriteLine("Memory " + count++ + ": to " + message.Recipient + ": " + message.Text);
            }
            // Remove indexes the list taken by the last Read and throws on an empty one, so it
            // runs only when the loop saw a message.
            if (count > 0)
            {
                memory.Remove(0);
            }
            driver.Disconnect();
        }
    }
}
