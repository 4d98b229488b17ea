using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Titanium.Tests.LeitorBalanca
{
    /// <summary>
    /// Plays the Toledo 8217 scale on a pseudo-terminal: every ENQ (0x05) that arrives is answered
    /// with STX, the weight's digits and ETX; with no weight it stays silent. The driver stand-in
    /// reaches it through P05_COMn = CaminhoPorta.
    /// </summary>
    public sealed class BalancaSimulada : IDisposable
    {
        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        const int O_RDWR = 2, O_NOCTTY = 0x100;
        const short POLLIN = 1;

        readonly int mestre;
        readonly byte[] resposta;
        readonly Thread atendente;
        volatile bool parar;
        int pedidos;

        public string CaminhoPorta { get; }
        public int Pedidos => pedidos;

        public BalancaSimulada(string peso)
        {
            mestre = posix_openpt(O_RDWR | O_NOCTTY);
            if (mestre < 0 || grantpt(mestre) != 0 || unlockpt(mestre) != 0)
                throw new InvalidOperationException("pseudo-terminal indisponível");
            CaminhoPorta = Marshal.PtrToStringAnsi(ptsname(mestre));
            if (peso != null)
            {
                resposta = new byte[peso.Length + 2];
                resposta[0] = 0x02;
                for (int i = 0; i < peso.Length; i++) resposta[i + 1] = (byte)peso[i];
                resposta[resposta.Length - 1] = 0x03;
            }
            atendente = new Thread(Atende) { IsBackground = true };
            atendente.Start();
        }

        void Atende()
        {
            var buffer = new byte[256];
            var fds = new[] { new PollFd { fd = mestre, events = POLLIN } };
            while (!parar)
            {
                fds[0].revents = 0;
                // With no program on the other side the master reports a hang-up at once: wait.
                if (poll(fds, (UIntPtr)1, 100) <= 0 || (fds[0].revents & POLLIN) == 0)
                {
                    Thread.Sleep(20);
                    continue;
                }
                long lidos = (long)read(mestre, buffer, (UIntPtr)buffer.Length);
                if (lidos <= 0)
                {
                    Thread.Sleep(20);
                    continue;
                }
                for (int i = 0; i < lidos; i++)
                {
                    if (buffer[i] != 0x05) continue;
                    Interlocked.Increment(ref pedidos);
                    if (resposta != null)
                        write(mestre, resposta, (UIntPtr)resposta.Length);
                }
            }
        }

        public void Dispose()
        {
            parar = true;
            atendente.Join();
            close(mestre);
        }
    }
}
