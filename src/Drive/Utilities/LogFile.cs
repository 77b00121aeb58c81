/*
 * Writes a plain-text diagnostic log in which each timed entry is prefixed with the milliseconds
 * since the previous timed entry. Only an active instance whose file opened does anything;
 * otherwise every method returns at once. Messages matching a registered filter are dropped, and
 * every write is flushed immediately.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace MotionControlInterface.Drive.Utilities
{
    public class LogFile
    {
        private StreamWriter file;
        private Stopwatch stopwatch = new Stopwatch();
        private bool active = false;
        private List<string> filters = new List<string>();
        /// <summary>
        /// Roaming ApplicationData plus a fixed vendor and program subfolder. It is used only when
        /// IsStandard is true; otherwise fileName is taken as the full path.
        /// </summary>
        private static string logFileDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "/GALROZO motion control GmbH/" + @"MotionGUI/";

        public LogFile(string fileName, bool act, bool IsStandard = true)
        {
            string filePath = String.Empty;
            this.active = act;
            if (IsStandard)
            {
                filePath = logFileDirectory + fileName;
            }
            else
                filePath = fileName;

            if (this.active)
            {
                try
                {
                    this.file = new StreamWriter(filePath);
                }
                catch (Exception ee)
                {
                    // A missing folder is created and the open retried once, and an exception from
                    // that retry is not caught here. Any other failure leaves file null, which
                    // turns all later calls into no-ops.
                    if (ee is DirectoryNotFoundException)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                        this.file = new StreamWriter(filePath);
                    }
                    else
                    {
                        this.file = null;
                        return;
                    }
                }

                DateTime now = System.DateTime.Now;
                this.file.WriteLine("File created at: " + now.ToShortDateString() + " " + now.ToLongTimeString() + "\n");
            }
        }

        public void write(string s)
        {
            if (this.active == false || this.file == null)
                return;

            foreach (String filter in this.filters)
            {
                // Any substring match drops the message, and an empty filter string matches every
                // message.
                if (s.Contains(filter))
                    return;
            }

            // The stopwatch is not started in the constructor, so the first entry shows 0. Each
            // later value is the gap since the previous timed write: writes at 100 ms and 350 ms
            // after creation show 0 and 250.
            this.stopwatch.Stop();
            long time = (this.stopwatch.ElapsedMilliseconds);
            this.file.WriteLine(time + " " + s);
            this.file.Flush();
            this.stopwatch.Reset();
            this.stopwatch.Start();
        }

        public void write(string header, String[] values)
        {
            if (this.active == false || this.file == null)
                return;

            for (int i = 0; i < values.Length; i++)
            {
                // Only the values are checked against the filters, not the header.
                foreach (String filter in this.filters)
                {
                    if (values[i].Contains(filter))
                        return;
                }
            }

            this.stopwatch.Stop();
            long time = (this.stopwatch.ElapsedMilliseconds);
            this.file.Write(time + " " + header);
            for (int i = 0; i < values.Length; i++)
            {
                this.file.Write("   " + values[i]);
            }
            this.file.WriteLine();
            this.file.Flush();
            this.stopwatch.Reset();
            this.stopwatch.Start();
        }

        public void writeLine(string s)
        {
            if (this.active == false || this.file == null)
                return;

            // No timestamp and no stopwatch reset, so the time around this call is counted into
            // the next timed entry.
            this.file.WriteLine(s);
            this.file.Flush();
        }

        public void addFilter(String f)
        {
            this.filters.Add(f);
        }

        public void close()
        {
            if (this.active == false || this.file == null) return;
            this.stopwatch.Stop();
            this.file.Close();
        }
    }
}
