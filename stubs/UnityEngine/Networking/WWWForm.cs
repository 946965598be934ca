// Stand-in for Unity (UnityEngine): WWWForm building real urlencoded and multipart/form-data bodies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Collects named fields as parallel lists of names, byte values, file names and content types.
    /// data turns them into a body: it is URL-encoded pairs joined by '&amp;' until any binary data
    /// is added, and multipart with the random 40-character boundary after that. headers gives the
    /// Content-Type that matches the chosen body format.
    /// </summary>
    public class WWWForm
    {
        private readonly List<string> m_Names = new List<string>();
        private readonly List<byte[]> m_Values = new List<byte[]>();
        private readonly List<string> m_FileNames = new List<string>();
        private readonly List<string> m_Types = new List<string>();
        private readonly string m_Boundary;
        private bool m_ContainsFiles;

        public WWWForm()
        {
            const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            StringBuilder sb = new StringBuilder();
            System.Random rnd = new System.Random();
            for (int i = 0; i < 40; i++)
            {
                sb.Append(chars[rnd.Next(chars.Length)]);
            }
            m_Boundary = sb.ToString();
        }

        public void AddField(string fieldName, string value) => AddField(fieldName, value, Encoding.UTF8);

        public void AddField(string fieldName, string value, Encoding e)
        {
            m_Names.Add(fieldName);
            m_FileNames.Add(null);
            m_Values.Add(e.GetBytes(value ?? ""));
            m_Types.Add("text/plain; charset=\"" + e.WebName + "\"");
        }

        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());

        public void AddBinaryData(string fieldName, byte[] contents) => AddBinaryData(fieldName, contents, null, null);

        public void AddBinaryData(string fieldName, byte[] contents, string fileName) => AddBinaryData(fieldName, contents, fileName, null);

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_ContainsFiles = true;
            bool png = contents.Length > 8 && contents[0] == 0x89 && contents[1] == 0x50 && contents[2] == 0x4e && contents[3] == 0x47;
            m_Names.Add(fieldName);
            m_FileNames.Add(fileName ?? fieldName + (png ? ".png" : ".dat"));
            m_Values.Add(contents);
            m_Types.Add(mimeType ?? (png ? "image/png" : "application/octet-stream"));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = m_ContainsFiles ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                MemoryStream ms = new MemoryStream();
                if (m_ContainsFiles)
                {
                    byte[] dDash = Encoding.ASCII.GetBytes("--");
                    byte[] crlf = Encoding.ASCII.GetBytes("\r\n");
                    byte[] boundary = Encoding.ASCII.GetBytes(m_Boundary);
                    for (int i = 0; i < m_Names.Count; i++)
                    {
                        Write(ms, crlf);
                        Write(ms, dDash);
                        Write(ms, boundary);
                        Write(ms, crlf);
                        Write(ms, Encoding.UTF8.GetBytes("Content-Type: " + m_Types[i] + "\r\n"));
                        string disposition = "Content-disposition: form-data; name=\"" + m_Names[i] + "\"";
                        if (m_FileNames[i] != null)
                        {
                            disposition += "; filename=\"" + m_FileNames[i] + "\"";
                        }
                        Write(ms, Encoding.UTF8.GetBytes(disposition + "\r\n"));
                        Write(ms, crlf);
                        Write(ms, m_Values[i]);
                    }
                    Write(ms, crlf);
                    Write(ms, dDash);
                    Write(ms, boundary);
                    Write(ms, dDash);
                    Write(ms, crlf);
                }
                else
                {
                    for (int i = 0; i < m_Names.Count; i++)
                    {
                        if (i > 0)
                        {
                            ms.WriteByte((byte)'&');
                        }
                        Write(ms, Encoding.ASCII.GetBytes(WebUtility.UrlEncode(m_Names[i]) + "="));
                        Write(ms, WebUtility.UrlEncodeToBytes(m_Values[i], 0, m_Values[i].Length));
                    }
                }
                return ms.ToArray();
            }
        }

        private static void Write(Stream s, byte[] b) => s.Write(b, 0, b.Length);
    }
}
