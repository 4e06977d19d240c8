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
            System.IO.FileStream filentm = System.IO.File.OpenRead(filename);
            long fi = filentm.Length;
            int intfi = (int)fi;
            byte[] filebytes=new byte[intfi];
            filentm.Read(filebytes, 0, intfi);
            filentm.Close();
            System.IO.MemoryStream fileMS=new System.IO.MemoryStream();
            fileMS.Write(filebytes, 0, intfi);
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
