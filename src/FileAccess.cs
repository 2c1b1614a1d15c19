/*
 * Reads or writes one line of text at a path that is fixed when the object is built, and opens and
 * closes the file inside each call. Failures are shown in a message box and come back as false or
 * null, so callers test the return value and need no catch of their own.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PowerPointCtrl
{
    class FileAccess
    {
        String filepath;
        public FileAccess()
        {
            // The leading backslash makes this a rooted path, not one relative to the working
            // directory.
            filepath = "\\discoveryServiceUrl.txt";
        }

        public FileAccess(String filepath)
        {
            this.filepath = filepath;
        }

        public bool WriteLineAndClose(String txt)
        {
            try
            {
                using (StreamWriter file = new StreamWriter(filepath))
                {
                    file.WriteLine(txt);
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception in FileAccess write: " + e.Message);
                return false;
            }
        }

        public String ReadLineAndClose()
        {
            try
            {
                using (StreamReader file = new StreamReader(filepath))
                {
                    return file.ReadLine();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception in FileAccess read: " + e.Message);
                return null;
            }
        }
    }
}
