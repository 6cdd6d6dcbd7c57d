using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

namespace 手机游戏音乐提取精灵
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both libraries are written into the startup folder before the window is created, so
            // they exist on disk before any code that needs them runs.
            string path = Application.StartupPath + "\\";
            string name_1 = "ICSharpCode.SharpZipLib.dll";
            string name_2 = "Interop.QuartzTypeLib.dll" ;
            if(!File.Exists(path+name_1))
            {
                // CreateNew throws if the file appeared after the check; the existence test means
                // an existing copy is never overwritten.
                FileStream fsFile1 = new FileStream(path + name_1, FileMode.CreateNew, FileAccess.Write);
                byte[] res_1 = Properties.Resources.ICSharpCode_SharpZipLib;
                fsFile1.Write(res_1, 0, res_1.Length);
                fsFile1.Close();
            }
            if (!File.Exists(path + name_2))
            {

                FileStream fsFile2 = new FileStream(path + name_2, FileMode.CreateNew, FileAccess.Write);
                byte[] res_2 = Properties.Resources.Interop_QuartzTypeLib;
                fsFile2.Write(res_2, 0, res_2.Length);
                fsFile2.Close();
            }
            // The library files are already in place here, whether they were found or just
            // written.
            Run();
        }

        // Mono loads the types of a class's fields when it compiles a method that creates it, so
        // the window is created in a method of its own, compiled after the libraries are written.
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Run()
        {
            Application.Run(new iPhonepick());
        }
    }
}
