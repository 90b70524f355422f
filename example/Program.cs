/*
 * Fills a list view with three package rows and takes the search column from the second
 * command-line argument, then loads matches for the text in the first. It prints the results of
 * stepping to the next match twice and back once.
 */
using System;
using System.Windows.Forms;
using PackageEditor;

class Program
{
    static void Main(string[] args)
    {
        ListView List = new ListView();
        foreach (PackageClass Package in new[]
        {
            new PackageClass { Name = "core", Version = "1.0", Owner = "root", CRC = "1A2B" },
            new PackageClass { Name = "editor", Version = "2.1", Owner = "user", CRC = "3C4D" },
            new PackageClass { Name = "corelib", Version = "1.4", Owner = "root", CRC = "5E6F" }
        })
        {
            List.Items.Add(new ListViewItem(new[] { Package.Name, Package.Version, Package.Owner, Package.CRC }));
        }
        // Both arguments are required, and args[1] must parse as an integer.
        SearchSettingsClass.MatchType = int.Parse(args[1]);
        SearchSettingsClass.ReloadMatches(List, args[0]);
        Console.WriteLine(SearchSettingsClass.GetNextMatch());
        Console.WriteLine(SearchSettingsClass.GetNextMatch());
        Console.WriteLine(SearchSettingsClass.GetPreviousMatch());
    }
}
