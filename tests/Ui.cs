using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace 手机游戏音乐提取精灵.Tests
{
    // Drives the real iPhonepick form: its handlers and fields are private, so they are reached by
    // name.
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        // The build's folder, where the program and SetInfo.ini lie (xunit runs a shadow copy).
        public static readonly string Build = Path.GetDirectoryName(new Uri(typeof(Ui).Assembly.CodeBase).LocalPath);

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "iPhonepickTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Mono's WinForms posts every BackgroundWorker completion to the first thread that made
        // a control, so all tests share one UI thread, as the program has one.
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<iPhonepick> test)
        {
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                iPhonepick form = null;
                try
                {
                    // A fresh start as Program makes it: its own SetInfo.ini in the working
                    // folder, and the static filter empty.
                    Directory.SetCurrentDirectory(NewFolder());
                    File.Copy(Path.Combine(Build, "SetInfo.ini"), "SetInfo.ini");
                    IniFiles.NowFilter.Clear();
                    form = new iPhonepick();
                    form.Show();
                    Application.DoEvents();
                    test(form);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    if (form != null)
                    {
                        form.Dispose();
                    }
                    // Application.Exit's quit message reaches this thread through the X server;
                    // it is taken here, before the next test's window could be closed by it.
                    DateTime settled = DateTime.Now.AddMilliseconds(300);
                    Pump(() => DateTime.Now > settled);
                    done.Set();
                }
            });
            done.WaitOne();
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        // Private members are looked up on the type and its bases.
        static T Member<T>(object o, Func<Type, T> find) where T : MemberInfo
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                T member = find(t);
                if (member != null)
                {
                    return member;
                }
            }
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Member(o, t => t.GetField(name, All)).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return Member(o, t => t.GetMethod(name, All)).Invoke(o, args);
        }

        public static void Click(object o, string button)
        {
            Get<Button>(o, button).PerformClick();
        }

        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException();
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        // Runs act while a timer of this thread hands each modal window it opens to answer, on
        // that window's own thread. Returns "caption|text" of every message box shown.
        public static List<string> Modal(Action act, Action<Form> answer)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            Exception failure = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Modal && f.Visible && seen.Add(f))
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            shown.Add(f.Text + "|" + Get<string>(f, "msgbox_text"));
                        }
                        f.BeginInvoke((MethodInvoker)(() =>
                        {
                            try
                            {
                                answer(f);
                            }
                            catch (Exception e)
                            {
                                failure = e;
                                f.DialogResult = DialogResult.Cancel;
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw failure;
            }
            return shown;
        }

        // Closes message boxes with result; a file or folder dialog picks paths as a user would.
        public static Action<Form> Answer(DialogResult result, params string[] paths)
        {
            return f =>
            {
                CommonDialog dialog = f.GetType().Name == "DialogForm" ? Get<CommonDialog>(f, "owner") : null;
                if (dialog is OpenFileDialog && result == DialogResult.OK)
                {
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = "\"" + string.Join("\" \"", paths) + "\"";
                    Call(dialog, "OnClickOpenSaveButton", dialog, EventArgs.Empty);
                    return;
                }
                if (dialog is FolderBrowserDialog && result == DialogResult.OK)
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = paths[0];
                }
                f.DialogResult = result;
            };
        }

        // The names that an open dialog shows in folder under its current filter.
        public static string[] Offered(Form dialog, string folder)
        {
            CommonDialog open = Get<CommonDialog>(dialog, "owner");
            Get<ComboBox>(open, "fileNameComboBox").Text = folder;
            Call(open, "OnClickOpenSaveButton", open, EventArgs.Empty);
            ListView view = Get<ListView>(open, "mwfFileView");
            Pump(() => view.Items.Count > 0);
            return view.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        // Adds archives through the 添加 button and its open dialog, and waits for the scan.
        public static List<string> Add(iPhonepick form, params string[] paths)
        {
            return Modal(() =>
            {
                Click(form, "btn_addfile");
                Pump(() => !Get<System.ComponentModel.BackgroundWorker>(form, "backgound_load").IsBusy);
            }, Answer(DialogResult.OK, paths));
        }

        // A zip archive holding the given entries (name, then bytes); names ending in / are folders.
        // It goes into a new folder unless its full path is given.
        public static string Archive(string name, params object[] entries)
        {
            string path = Path.IsPathRooted(name) ? name : Path.Combine(NewFolder(), name);
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)))
            {
                for (int i = 0; i < entries.Length; i += 2)
                {
                    zip.PutNextEntry(new ZipEntry((string)entries[i]));
                    byte[] data = (byte[])entries[i + 1];
                    zip.Write(data, 0, data.Length);
                }
            }
            return path;
        }

        public static byte[] Bytes(int count, int seed)
        {
            byte[] data = new byte[count];
            new Random(seed).NextBytes(data);
            return data;
        }
    }
}
