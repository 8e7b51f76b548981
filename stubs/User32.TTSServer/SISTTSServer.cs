// Stand-in for the speech server's window "SISTTSServer", to which TTSHelper sends the text to speak
// with WM_COPYDATA. It listens on the Unix socket $TMPDIR/user32-SISTTSServer, where the user32
// stand-in (user32.c) delivers each WM_COPYDATA as 8 bytes dwData, 4 bytes cbData and cbData bytes
// of UTF-8 text, and answers 1. Each text is shown in the window and written to standard output;
// nothing is spoken.
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Unix;

static class SISTTSServer
{
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "SISTTSServer", Width = 480, Height = 320 };
        ListBox texts = new ListBox { Dock = DockStyle.Fill };
        form.Controls.Add(texts);
        form.Shown += (s, e) => new Thread(() => Listen(form, texts)) { IsBackground = true }.Start();
        Application.Run(form);
    }

    static void Listen(Form form, ListBox texts)
    {
        string path = Path.Combine(Path.GetTempPath(), "user32-SISTTSServer");
        File.Delete(path);
        UnixListener listener = new UnixListener(path);
        listener.Start();
        while (true)
        {
            using (UnixClient client = listener.AcceptUnixClient())
            using (Stream stream = client.GetStream())
            {
                // FindWindow only connects and closes.
                byte[] head = ReadFull(stream, 12);
                byte[] data = head == null ? null : ReadFull(stream, BitConverter.ToInt32(head, 8));
                if (data == null)
                {
                    continue;
                }
                string text = Encoding.UTF8.GetString(data).TrimEnd('\0');
                Console.WriteLine(text);
                form.BeginInvoke((Action)(() => texts.Items.Add(text)));
                stream.Write(BitConverter.GetBytes(1), 0, 4);
            }
        }
    }

    static byte[] ReadFull(Stream stream, int count)
    {
        byte[] buffer = new byte[count];
        for (int read = 0, n; read < count; read += n)
        {
            if ((n = stream.Read(buffer, read, count - read)) <= 0)
            {
                return null;
            }
        }
        return buffer;
    }
}
