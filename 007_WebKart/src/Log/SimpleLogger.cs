/*
 * Appends lines to a per-user text file at ~/log/{perno}.txt; each call opens the file in append
 * mode, writes a line prefixed with the current time and "---->", and closes it again.
 */
using System;
using System.IO;
using System.Web;

namespace WebKart.Log
{
    public class SimpleLogger
    {
        private readonly string _logFilePath;

        public StreamWriter _stremWriter;


        public SimpleLogger(string currentUserPerno)

        {
            var path = "~/log/" + currentUserPerno + ".txt";
            _logFilePath = HttpContext.Current.Server.MapPath(path);
        }

        public void AppendText(string text)
        {
            _stremWriter = new StreamWriter(_logFilePath, true);
            _stremWriter.WriteLine(string.Format("{0}---->{1}", DateTime.Now, text));
            _stremWriter.Close();
        }
    }
}
