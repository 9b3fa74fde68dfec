// Stand-in for the maker's updater served by the update server: it reads Program.txt
// beside it, prints which program it was asked to update, and exits.
using System;
using System.IO;

class Update
{
    static void Main()
    {
        string program = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Program.txt")).Trim();
        Console.WriteLine("Update.exe: cập nhật " + program);
    }
}
