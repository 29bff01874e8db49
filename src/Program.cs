/*
 * Launches the game executable beside this program's own assembly, passing it a fixed command-line
 * argument. Main checks once for the file and prints a banner. If the file is missing, it shows
 * setup instructions and waits for a key. Otherwise it starts the game through the shell, keeps
 * the console open ten seconds and returns. If the start fails, it shows the exception message and
 * waits for a key instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace hifi
{
    internal class Program
    {
        static void Main(string[] args)
        {
            // --- استخراج مسیر بازی ---
            string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
            // The launcher's folder, whatever its file is named, ends in a directory separator, so plain
            // concatenation points at the game executable in the launcher's own folder.
            string gameExePath = exeDir + "LittleNightmaresIII.exe";
            // File.Exists returns false rather than throwing when the path is missing or
            // inaccessible. This single check picks the branch, and it is not repeated before the
            // start attempt.
            bool gameFileExists = File.Exists(gameExePath);

            // --- نمایش بنر فارسی عمومی ---
            Console.WriteLine("سلام!\n پارسیک تقدیم می\u200Cکند.\nاز سایت ما بازدید کنید: sellenor.example\n...");

            // --- بررسی وجود فایل بازی و تصمیم‌گیری ---
            if (!gameFileExists)
            {
                Console.WriteLine("فایل بازی یافت نشد!\nفایل\u200Cهای فارسی\u200Cساز را به درستی کپی نکرده\u200Cاید.\nباید کل محتویات فایل فشرده، در پوشه اصلی بازی کپی شود.\nاین بار با دقت بیشتری فایل\u200Cها را کپی کنید و مجدد فایل را اجرا کنید.\n\nبرای خروج دکمه\u200Cای را بفشارید.");
                // برنامه منتظر فشردن کلید است
                Console.ReadKey(true);
            }
            else
            {
                // --- اجرای بازی ---
                Console.WriteLine("فایل بازی یافت شد!");
                Console.WriteLine("برای اجرای بازی با فارسی\u200Cساز، دکمه\u200Cای را بفشارید");

                bool retry = true;
                while (retry)
                {
                    try
                    {
                        Console.WriteLine("در حال اجرای بازی");
                        Console.WriteLine("...");
                        Console.WriteLine("...");
                        Console.WriteLine("...");
                        // With UseShellExecute true, the shell launches the file. The game runs as
                        // a separate process that is not waited on and keeps running after this
                        // console exits.
                        var psi = new ProcessStartInfo
                        {
                            FileName = gameExePath,
                            Arguments = "-fileopenlog",
                            UseShellExecute = true,
                            CreateNoWindow = false
                        };
                        Process.Start(psi);
                        Console.WriteLine("اجرای بازی با فارسی\u200Cساز کمی طول می\u200Cکشد، شکیبا باشید!");
                        Console.WriteLine("پارسیک را فراموش نکنید!");
                        // کمی صبر کن و برنامه را نبند
                        Thread.Sleep(10 * 1000);
                    }
                    catch (Exception ex)
                    {
                        // Reached when Process.Start throws, for example if the file vanished
                        // after the check or the OS refused to run it. The key wait keeps the
                        // message readable before Main returns.
                        Console.WriteLine("\nخطا در اجرا: " + ex.Message);
                        Console.WriteLine("این خطا را برای پشتیبانی پارسیک ارسال کنید تا راهنمایی شوید.");
                        Console.WriteLine("برای بسته شدن، کلیدی را بزنید.");
                        Console.ReadKey(true);
                        retry = false;
                    }
                    // This unconditional break ends the loop after its first pass, whether the
                    // start succeeded or failed.
                    break;
                }
            }
        }
    }
}
