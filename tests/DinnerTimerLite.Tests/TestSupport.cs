/*
 * Gives every test a fresh QuickTimer in its own temporary data folder, and removes it all again
 * in Dispose. It also supplies helpers to read private fields, pump the message loop and answer
 * modal dialogs from a timer. Three fakes capture what the code under test produces: a notifier
 * that records notifications, a Twitter sender that records messages, and a local HTTP server that
 * records requests. The assembly attribute runs tests one at a time, because QuickTimer and the
 * answer list are static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DalnoTec.DinnerTimer.Plugins;
using DalnoTec.DinnerTimer.Plugins.Notifiers.Twitter;
using DalnoTec.DinnerTimerLite;
using DalnoTec.DinnerTimerLite.Notifiers;
using DalnoTec.DinnerTimerLite.Notifiers.Twitter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DinnerTimerLite.Tests
{
    /// <summary>
    /// Each test starts with QuickTimer freshly initialized and loaded, its settings folder empty.
    /// </summary>
    public abstract class QuickTimerTest : IDisposable
    {
        protected readonly string DataFolder;
        /// <summary>
        /// Timers whose answers have not fired yet. They are kept so that Dispose can discard them.
        /// </summary>
        private static readonly List<System.Windows.Forms.Timer> m_Answers = new List<System.Windows.Forms.Timer>();

        protected QuickTimerTest()
        {
            // A new GUID per test means no two tests share a folder.
            DataFolder = Path.Combine(Path.GetTempPath(), "dtl-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            // Set before Initialize, so that code reading this variable during the first load sees
            // the test's empty folder.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
            // Static delegate fields hold the handlers added to QuickTimer's events. Setting them
            // to null keeps one test's handlers, such as a list-collecting lambda, from firing in
            // the next test.
            foreach (FieldInfo field in typeof(QuickTimer).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (typeof(Delegate).IsAssignableFrom(field.FieldType))
                    field.SetValue(null, null);
            }
            QuickTimer.Initialize();
            QuickTimer.LoadSettings(null);
        }

        public virtual void Dispose()
        {
            // A dialog answer left unused would otherwise answer a later test's dialog.
            foreach (System.Windows.Forms.Timer timer in m_Answers)
                timer.Dispose();
            m_Answers.Clear();
            // Forms are copied into a new list first, because disposing a form removes it from
            // Application.OpenForms while the loop is reading it.
            QuickTimer.Instance.Dispose();
            foreach (Form form in new List<Form>(OpenForms()))
                form.Dispose();
            // Recursive delete removes every settings file the test wrote.
            Directory.Delete(DataFolder, true);
        }

        protected static TwitterNotifier Twitter
        {
            // Index 1 of the notifier list is assumed to be the Twitter notifier; the cast throws
            // if another type is there.
            get { return (TwitterNotifier)QuickTimer.Notifiers[1]; }
        }

        protected static IEnumerable<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms)
                forms.Add(form);
            return forms;
        }

        /// <summary>
        /// Only private instance fields declared on the object's runtime type are found. A missing
        /// name makes GetField return null, and the next call then throws NullReferenceException.
        /// </summary>
        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        protected static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or the time is up.
        /// </summary>
        protected static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            // With the default 5000, a condition that never holds returns false about five seconds
            // later, after roughly 250 cycles of 20 ms.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                // DoEvents runs pending timers and handlers on this thread, so the forms the
                // condition watches can change while the test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// When a modal dialog matching the test opens, hands it to the answer.
        /// </summary>
        protected static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread, even inside a modal dialog's message
            // loop. This lets it answer a dialog while ShowDialog is still blocking the test.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            m_Answers.Add(timer);
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in OpenForms())
                {
                    // Hidden forms are skipped, so a dialog that has been built but not shown yet
                    // is found on a later tick.
                    if (form.Visible && match(form))
                    {
                        // The timer is stopped, disposed and forgotten before the answer runs, so
                        // each answer is used at most once, even if the answer shows another form.
                        timer.Stop();
                        timer.Dispose();
                        m_Answers.Remove(timer);
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        protected static bool IsMessageBox(Form form)
        {
            // Matches any form whose type name contains "MessageBox".
            return form.GetType().Name.Contains("MessageBox");
        }

        /// <summary>
        /// Builds a TimerModule over just the given notifiers and applies the current QuickTimer
        /// settings before returning it.
        /// </summary>
        protected static TimerModule NewTimerModule(params INotifier[] notifiers)
        {
            NotifierCollection collection = new NotifierCollection();
            collection.AddRange(notifiers);
            TimerModule timerModule = new TimerModule(collection, string.Empty);
            timerModule.UpdateSettings(QuickTimer.Settings);
            return timerModule;
        }
    }

    /// <summary>
    /// A notifier that records the events it is told of, and the timers; each delivery waits
    /// while Hold is reset.
    /// </summary>
    public class RecordingNotifier : NotifierBase, INotifier
    {
        /// <summary>
        /// Received and Timers grow together under the same lock, so entry i of one matches entry i
        /// of the other.
        /// </summary>
        public readonly List<NotifyType> Received = new List<NotifyType>();
        public readonly List<ITimer> Timers = new List<ITimer>();
        /// <summary>
        /// Starts set, so deliveries pass straight through. After Reset, each Notify blocks until
        /// Set is called.
        /// </summary>
        public readonly ManualResetEvent Hold = new ManualResetEvent(true);

        public RecordingNotifier(bool enabled)
        {
            LoadSettings();
            Enabled = enabled;
        }

        public void Notify(ITimer timer, NotifyType notifyType)
        {
            // Notify may run on a thread other than the one calling Count; both take this lock.
            lock (Received)
            {
                Received.Add(notifyType);
                Timers.Add(timer);
            }
            // The wait happens after the lock is released, so Count still works while a delivery
            // is held.
            Hold.WaitOne();
        }

        public int Count(NotifyType notifyType)
        {
            lock (Received)
                return Received.FindAll(delegate(NotifyType t) { return t == notifyType; }).Count;
        }

        public string Title { get { return "Recording"; } }

        public string Description { get { return "Records notifications"; } }

        public List<NotifierSettingsBase> GetSettingsControls() { return null; }
    }

    /// <summary>
    /// A Twitter sender that records the messages instead of posting them.
    /// </summary>
    public class RecordingSender : ITwitterSender
    {
        public readonly List<string> Messages = new List<string>();

        public void SendMessage(TwitterAccessSettings settings, string message)
        {
            lock (Messages)
                Messages.Add(message);
        }
    }

    /// <summary>
    /// A plain HTTP server on 127.0.0.1 that records each request and answers with a fixed body.
    /// </summary>
    public class RecordingServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Url and Port read the port that was actually
        /// given.
        /// </summary>
        private readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly string m_Body;
        public readonly List<string> Requests = new List<string>();

        public RecordingServer(string body)
        {
            m_Body = body;
            m_Listener.Start();
            Thread thread = new Thread(Serve);
            // A background thread does not keep the process alive once the tests end.
            thread.IsBackground = true;
            thread.Start();
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + ((IPEndPoint)m_Listener.LocalEndpoint).Port + "/"; }
        }

        public int Port
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // One request per connection; the answer carries Connection: close and the
                    // client is disposed after each reply.
                    using (TcpClient client = m_Listener.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    {
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        StringBuilder request = new StringBuilder();
                        int length = 0;
                        string line;
                        // Headers are read until the blank line that ends them. "Content-Length:"
                        // is 15 characters, so a header of "Content-Length: 42" yields " 42",
                        // which trims to 42.
                        while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                        {
                            request.AppendLine(line);
                            if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                length = int.Parse(line.Substring(15).Trim());
                        }
                        char[] content = new char[length];
                        int read = 0;
                        // Read may return fewer characters than asked, so the loop runs until the
                        // body is complete.
                        while (read < length)
                            read += reader.Read(content, read, length - read);
                        // The recorded text is the headers, a blank line and then the body, the
                        // same layout as the request.
                        request.AppendLine().Append(content);
                        // Recorded before the answer, so a caller that has its answer finds it.
                        lock (Requests)
                            Requests.Add(request.ToString());
                        // Content-Length counts the UTF-8 bytes of the body, which is sent just
                        // after the header.
                        byte[] body = Encoding.UTF8.GetBytes(m_Body);
                        byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nConnection: close\r\nContent-Length: " + body.Length + "\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                    }
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        public int Count
        {
            get { lock (Requests) return Requests.Count; }
        }

        public void Dispose()
        {
            // Stopping the listener makes the blocked AcceptTcpClient throw, which ends Serve
            // through its catch.
            m_Listener.Stop();
        }
    }
}
