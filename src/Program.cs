/*
 * Replaces a game's loading images and a sound effect with files bundled alongside this program.
 * Main checks that the game executable and both bundled files are in the working directory. If any
 * is missing, it waits for a key and exits with code 1. Otherwise it deletes the three target
 * files under the content folder and copies the bundled files in their place. The progress
 * messages and short sleeps run only after the copying has finished.
 */
using System;
using System.IO;

namespace Roblox_Modder
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Title = "Roblox Modder";
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine("Roblox Modder v.1.3");
            Console.WriteLine("By ExampleAuthor");
            Console.WriteLine("");
            Console.ForegroundColor = ConsoleColor.Green;
            // This is a relative path, so the check resolves against the current working
            // directory, not the folder holding this executable.
            string robloxexe = "RobloxPlayerBeta.exe";
            if (File.Exists(robloxexe))
            {
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Roblox Found!");
            }
            else
            {
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("404 ERROR");
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Roblox Not Found");
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine("Please Place Roblox Modder in the Roblox Folder");
                Console.WriteLine("Press Any Key to Exit");
                Console.ReadKey(true);
                Environment.Exit(1);
            }
            Console.WriteLine("-----------------------");
            Console.WriteLine("Press Any Key to mod Roblox");
            Console.ReadKey(true);
            Console.WriteLine("Verificating Files.");
            // The empty statement makes the if branch do nothing, so only the else branch acts,
            // and only when the file is absent.
            if (File.Exists("robux.png")) ;
            else
            {
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("MISSING FILES");
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine("Reinstall Roblox Modder to get the files");
                Console.ReadKey(true);
                Environment.Exit(1);
            }
            if (File.Exists("Death.mp3")) ;
            else
            {
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("MISSING FILES");
                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine("Reinstall Roblox Modder to get the files");
                Console.ReadKey(true);
                Environment.Exit(1);
            }
            // Each path starts with a backslash so that appending it to the directory from
            // GetCurrentDirectory, which normally has no trailing separator, gives a full path.
            string loadingImage = @"\content\textures\loading\robloxTilt.png";
            string loadingImageRed = @"\content\textures\loading\robloxTiltRed.png";
            string deathSound = @"\content\sounds\uuhhh.mp3";
            string modderpath = Directory.GetCurrentDirectory();
            // Deleting first matters because File.Copy without overwrite throws when the
            // destination exists. File.Delete does not throw for a missing file, so a first run
            // also works.
            File.Delete(modderpath + deathSound);
            File.Delete(modderpath + loadingImageRed);
            File.Delete(modderpath + loadingImage);
            File.Copy("Death.mp3", modderpath + deathSound);
            // The same bundled image replaces both loading textures.
            File.Copy("robux.png", modderpath + loadingImageRed);
            File.Copy("robux.png", modderpath + loadingImage);
            // These sleeps and messages are only visual, since every file is already in place.
            System.Threading.Thread.Sleep(250);
            Console.Clear();
            Console.WriteLine("-----------------------");
            Console.WriteLine("Press Any Key to mod Roblox");
            Console.WriteLine("Copying..");
            System.Threading.Thread.Sleep(250);
            Console.Clear();
            Console.WriteLine("-----------------------");
            Console.WriteLine("Press Any Key to mod Roblox");
            Console.WriteLine("Installing...");
            System.Threading.Thread.Sleep(250);
            Console.Clear();
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine("Process Finish!");
            // Keeps the window open until input arrives. Console.Read returns only after Enter is
            // pressed, unlike ReadKey.
            Console.Read();
        } 
    }
}
