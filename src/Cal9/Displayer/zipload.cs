/*
 * Loads skin files into memory. read_zip ignores its zipname argument and reads the whole file at
 * "skin\" plus filename into a new MemoryStream, which it rewinds to position 0. load_sound_mem
 * always returns an empty stream.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace displayer
{
    public class zipload
    {
        public zipload()
        {
        }


   
        public System.IO.MemoryStream read_zip(string zipname,string filename)
        {
            filename = @"skin\" + filename;
            System.IO.FileStream fileFS = System.IO.File.OpenRead(filename);
            // The cast to int limits a file to int.MaxValue bytes.
            int filelength = (int)fileFS.Length;
            byte[] filebytes=new byte[filelength];
            fileFS.Read(filebytes, 0, filelength);
            fileFS.Close();
            System.IO.MemoryStream fileMS=new System.IO.MemoryStream();
            fileMS.Write(filebytes, 0, filelength);
            // Rewinding lets Image.FromStream read from the first byte.
            fileMS.Position = 0;
    
            return fileMS;

        }
        public System.IO.MemoryStream load_sound_mem(string zipname, string filename)
        {
            System.IO.MemoryStream r = new System.IO.MemoryStream();
            return r;
        }
        private void UnzipButton_Click(object sender, EventArgs e)
        {
        }
    }
}
