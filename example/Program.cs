/*
 * Reads a dashboard XML file named by the first argument and prints each edition's links and each
 * platform's own and build manager links. It then selects the first edition and its first
 * platform, logging change notifications, and writes the board to the second argument's path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using DashBoardGenerator;

if (args.Length != 2)
{
    Console.Error.WriteLine("usage: DashBoardExample <dashboard.xml> <saved.xml>");
    return 1;
}

var serializer = new XmlSerializer(typeof(DashBoard));
DashBoard board;
using (var reader = File.OpenText(args[0]))
{
    board = (DashBoard)serializer.Deserialize(reader);
}

void PrintLinks(Links<Link> links, string indent)
{
    // A null collection, such as when a platform has no build manager, is treated as empty, so
    // nothing is printed for it.
    foreach (var link in links ?? new Links<Link>())
    {
        Console.WriteLine($"{indent}{link.DisplayName}: {link.Location}");
    }
}

foreach (var edition in board.EditionCollection)
{
    Console.WriteLine($"Edition {edition.Name}");
    PrintLinks(edition.Links, "  ");
    foreach (var platform in edition.Platforms ?? new Platforms())
    {
        Console.WriteLine($"  Platform {platform.Name}");
        PrintLinks(platform.Links, "    ");
        PrintLinks(platform.BuildManager?.Links, "    ");
    }
}

PropertyChangedEventHandler changed = (sender, e) => Console.WriteLine($"Changed: {e.PropertyName}");
board.PropertyChanged += changed;
// Requires at least one edition with at least one platform; the handlers are attached before the
// selections so both changes are logged.
var first = board.EditionCollection[0];
first.PropertyChanged += changed;
board.SelectedEdition = first;
first.SelectedPlatform = first.Platforms[0];

using (var writer = File.CreateText(args[1]))
{
    serializer.Serialize(writer, board);
}
Console.WriteLine($"Saved to {args[1]}");
return 0;
