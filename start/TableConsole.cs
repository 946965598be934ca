// The start's console for a table window: a table process shares the lobby's terminal, so each line it writes is
// marked as that table's, and it reads its commands from a file of its own, tables/<process id> beside the executable.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace AlraNo
{
    public static class TableConsole
    {
        private static MarkedWriter s_Out;
        private static MarkedWriter s_Error;

        // Holds what the process writes until it knows its role (Release).
        public static void Hold()
        {
            Console.SetOut(s_Out = new MarkedWriter(Console.Out));
            Console.SetError(s_Error = new MarkedWriter(Console.Error));
        }

        // A table marks its lines and takes commands from its own file; the lobby keeps the terminal as it is.
        public static void Release(bool table_)
        {
            int pid = System.Diagnostics.Process.GetCurrentProcess().Id;
            string mark = table_ ? "[table " + pid + "] " : "";
            s_Out.Release(mark);
            s_Error.Release(mark);
            if (!table_)
            {
                ConsoleScreen.Attach(Console.In, Console.Out);
                return;
            }
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tables", pid.ToString());
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // A table's process ends by a kill (EmptyScene): the files of gone tables are dropped here.
            foreach (string old in Directory.GetFiles(Path.GetDirectoryName(file)))
            {
                if (!int.TryParse(Path.GetFileName(old), out int other) || !Alive(other))
                    File.Delete(old);
            }
            File.WriteAllText(file, "");
            Console.WriteLine("console: echo COMMAND >> " + file);
            ConsoleScreen.Attach(new FollowReader(file), Console.Out);
        }

        private static bool Alive(int pid_)
        {
            try
            {
                return !System.Diagnostics.Process.GetProcessById(pid_).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        // Writes through, with the mark at the start of each line, once released.
        private class MarkedWriter : TextWriter
        {
            private readonly TextWriter _inner;
            private readonly StringBuilder _held = new StringBuilder();
            private readonly StringBuilder _line = new StringBuilder();
            private string _mark;

            public MarkedWriter(TextWriter inner_)
            {
                _inner = inner_;
            }

            public override Encoding Encoding => _inner.Encoding;

            public void Release(string mark_)
            {
                lock (_held)
                {
                    _mark = mark_;
                    string held = _held.ToString();
                    _held.Clear();
                    Write(held);
                }
            }

            public override void Write(char value)
            {
                Write(value.ToString());
            }

            public override void Write(char[] buffer, int index, int count)
            {
                Write(new string(buffer, index, count));
            }

            public override void Write(string value)
            {
                lock (_held)
                {
                    if (null == _mark)
                    {
                        _held.Append(value);
                        return;
                    }
                    // A line goes out whole, its mark, text and end in one write, once its end comes: the lobby and its
                    // tables share the terminal, and another process's output must not fall within a line (WriteLine
                    // writes the text and the line's end apart).
                    for (int start = 0, end; null != value && start < value.Length; start = end)
                    {
                        int newline = value.IndexOf('\n', start);
                        end = newline < 0 ? value.Length : newline + 1;
                        _line.Append(value, start, end - start);
                        if (newline >= 0)
                        {
                            _inner.Write(_mark + _line);
                            _line.Clear();
                        }
                    }
                }
            }

            public override void Flush()
            {
                _inner.Flush();
            }
        }

        // Reads the lines added to a file, waiting for each.
        private class FollowReader : TextReader
        {
            private readonly StreamReader _reader;

            public FollowReader(string file_)
            {
                _reader = new StreamReader(new FileStream(file_, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
            }

            public override string ReadLine()
            {
                List<char> line = new List<char>();
                while (true)
                {
                    int c = _reader.Read();
                    if (-1 == c)
                        Thread.Sleep(200);
                    else if ('\n' == c)
                        return new string(line.ToArray()).TrimEnd('\r');
                    else
                        line.Add((char)c);
                }
            }
        }
    }
}
