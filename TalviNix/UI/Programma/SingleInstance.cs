/*
 * Keeps one running program per user. Attach first tries to connect to a named pipe as a client;
 * if a program answers, it sends its arguments and returns false. Otherwise it starts a background
 * thread that serves the pipe one connection at a time, reads the lines sent and raises
 * NewInstanceDetected on the main window's thread. HandleNewInstance is a handler for that event:
 * it brings the window forward and opens each sent path that is an existing file. Detach cancels
 * the listener through the shared token source.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma.Services;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Het eerste programma luistert op een pipe met de naam van de gebruiker; een volgende start
    /// verbindt ermee, stuurt zijn argumenten (één per regel) en stopt.
    /// </summary>
    public sealed class SingleInstance : ISingleInstance
    {
        /// <summary>
        /// How long a new start waits for a listening program. A timeout lands in the catch of
        /// GeefDoorAanLopendProgramma and yields false.
        /// </summary>
        private const int c_VerbindenMs = 500;

        private readonly ILogger<SingleInstance> _logger = IoC.ResolveLogger<SingleInstance>();
        /// <summary>
        /// Putting the user name in the pipe name gives each user their own first program, so
        /// starts by one user never reach another user's program.
        /// </summary>
        private readonly string m_PipeNaam = "TalviNix." + Environment.UserName;
        private CancellationTokenSource m_Stoppen;

        public event EventHandler<NewInstanceEventArgs> NewInstanceDetected;

        public bool Attach(string[] args)
        {
            if (GeefDoorAanLopendProgramma(args))
            {
                return false;
            }

            m_Stoppen = new CancellationTokenSource();
            // As a background thread, the listener does not keep the process alive after the main
            // thread ends.
            var luisteraar = new Thread(() => Luister(m_Stoppen.Token)) { IsBackground = true, Name = "SingleInstance" };
            luisteraar.Start();
            return true;
        }

        public void Detach()
        {
            // Cancelling interrupts the listener's wait with an OperationCanceledException, which
            // ends its loop.
            m_Stoppen?.Cancel();
            m_Stoppen = null;
        }

        public void HandleNewInstance(object sender, NewInstanceEventArgs e)
        {
            var hoofdvenster = BClient._Instance;
            if (hoofdvenster == null || hoofdvenster.IsDisposed)
            {
                return;
            }

            // A minimized window is restored first, because Activate alone leaves it minimized.
            if (hoofdvenster.WindowState == FormWindowState.Minimized)
            {
                hoofdvenster.WindowState = FormWindowState.Normal;
            }
            hoofdvenster.Activate();

            var openBestandService = IoC.Resolve<IOpenBestandService>();
            // Only arguments that name an existing file are opened; all others are skipped.
            foreach (var bestand in e.Args.Where(File.Exists))
            {
                openBestandService.OpenTradBegroting(bestand, false);
            }
        }

        private bool GeefDoorAanLopendProgramma(string[] args)
        {
            try
            {
                using var client = new NamedPipeClientStream(".", m_PipeNaam, PipeDirection.Out);
                // If nobody listens within c_VerbindenMs, Connect throws TimeoutException, which
                // the catch turns into false.
                client.Connect(c_VerbindenMs);
                using var writer = new StreamWriter(client, Encoding.UTF8);
                // A null argument array counts as empty: nothing is written, but the method still
                // returns true, so this start still defers to the running program.
                foreach (var arg in args ?? Array.Empty<string>())
                {
                    // Paths are made absolute against this process's working directory, because
                    // the receiving program resolves relative paths against its own.
                    writer.WriteLine(Path.GetFullPath(arg));
                }
                // The using declarations flush and close the writer and the pipe when the method
                // returns. That ends the listener's ReadToEnd.
                return true;
            }
            catch (Exception ex) when (ex is TimeoutException or IOException or UnauthorizedAccessException or NotSupportedException)
            {
                // Er luistert geen programma: dit is het eerste.
                return false;
            }
        }

        private void Luister(CancellationToken stoppen)
        {
            while (!stoppen.IsCancellationRequested)
            {
                try
                {
                    // Only one server instance of this pipe name may exist. Each pass disposes its
                    // stream before the next pass creates a new one.
                    using var server = new NamedPipeServerStream(m_PipeNaam, PipeDirection.In, 1);
                    // Cancellation makes Wait throw OperationCanceledException. Other failures of
                    // the wait task arrive wrapped in an AggregateException, which the second
                    // catch handles.
                    server.WaitForConnectionAsync(stoppen).Wait(stoppen);
                    using var reader = new StreamReader(server, Encoding.UTF8);
                    // ReadToEnd returns once the sender closes its end. Splitting on both CR and
                    // LF and dropping empty entries turns "a\r\nb\r\n" into ["a", "b"].
                    var args = reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    var hoofdvenster = BClient._Instance;
                    // BeginInvoke needs a created window handle. Without one, the arguments of
                    // this connection are dropped.
                    if (hoofdvenster != null && hoofdvenster.IsHandleCreated)
                    {
                        // BeginInvoke queues the event on the window's thread without blocking the
                        // listener, which then loops to wait for the next start.
                        hoofdvenster.BeginInvoke((Action)(() => NewInstanceDetected?.Invoke(this, new NewInstanceEventArgs(args))));
                    }
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or NotSupportedException or AggregateException)
                {
                    // Zonder pipe (bijvoorbeeld als het platform ze niet kent) draait het programma
                    // gewoon, alleen zonder doorgeven van volgende starts.
                    _logger.LogExceptionWithMessage(ex);
                    // After a pipe failure is logged, the listener stops for good.
                    return;
                }
            }
        }
    }
}
