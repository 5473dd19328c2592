/*
 * Checks the XML binding of the dashboard model through one shared serializer, where Load parses a
 * string into a DashBoard and Save writes one back to a string. The tests cover reading a full
 * tree, a save-then-load round trip, selection change notifications, and rejection of a root
 * element with a different name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using DashBoardGenerator;
using Xunit;

public class DashBoardTests
{
    /// <summary>
    /// Built once and reused by every test; it is bound to DashBoard, so the root element must be
    /// named DashBoard.
    /// </summary>
    static readonly XmlSerializer Serializer = new XmlSerializer(typeof(DashBoard));

    static DashBoard Load(string xml) => (DashBoard)Serializer.Deserialize(new StringReader(xml));

    static string Save(DashBoard board)
    {
        var writer = new StringWriter();
        Serializer.Serialize(writer, board);
        return writer.ToString();
    }

    [Fact]
    public void Load_ReadsTheWholeTree()
    {
        // Single-quoted attributes are valid XML; the WinForms platform and Mobile edition have no
        // children, and only their names are checked after loading.
        var board = Load(@"<DashBoard><Editions>
  <Edition Name='Enterprise' SelectedBackground='#336699'>
    <Platforms>
      <Platform Name='WPF'>
        <Title TitleName='WPF Controls' Foreground='White' />
        <LocalSamples><Link DisplayName='Samples' Location='samples.exe' Argument='/wpf' CanSourceBtnVisible='1' CreateNoWindow='true' IsAdminAccess='true' /></LocalSamples>
        <Features><Feature FeatureContent='Grid' /><Feature FeatureContent='Chart' /></Features>
        <Image FileName='wpf.png' />
        <BuildManager><Links><Link DisplayName='Build' Location='build.exe' /><Link DisplayName='Clean' Location='clean.exe' /></Links></BuildManager>
        <DownloadTrial Link='https://example.com/trial' />
      </Platform>
      <Platform Name='WinForms' />
    </Platforms>
    <Links><Link DisplayName='Support' Location='https://example.com/support' /></Links>
  </Edition>
  <Edition Name='Mobile' />
</Editions></DashBoard>");

        Assert.Equal(new[] { "Enterprise", "Mobile" }, board.EditionCollection.ConvertAll(e => e.Name));
        var edition = board.EditionCollection[0];
        Assert.Equal("#336699", edition.SelectedBackground);
        Assert.Equal("https://example.com/support", Assert.Single(edition.Links).Location);
        Assert.Equal(new[] { "WPF", "WinForms" }, edition.Platforms.ConvertAll(p => p.Name));
        var platform = edition.Platforms[0];
        Assert.Equal("WPF Controls", platform.Title.TitleName);
        Assert.Equal("White", platform.Title.Foreground);
        // Attribute text is converted to the property types, so '1' reads as the number 1 and
        // 'true' as true.
        var sample = platform.LocalSamples.Link;
        Assert.Equal(("Samples", "samples.exe", "/wpf"), (sample.DisplayName, sample.Location, sample.Argument));
        Assert.Equal(1, sample.CanSourceBtnVisible);
        Assert.True(sample.CreateNoWindow);
        Assert.True(sample.IsAdminAccess);
        Assert.Equal(new[] { "Grid", "Chart" }, platform.Features.ConvertAll(f => f.FeatureContent));
        Assert.Equal("wpf.png", platform.Image.FileName);
        Assert.Equal(new[] { "build.exe", "clean.exe" }, platform.BuildManager.Links.ConvertAll(l => l.Location));
        Assert.Equal("https://example.com/trial", platform.DownloadTrial.Link);
    }

    [Fact]
    public void Save_WritesWhatLoadsBackTheSame()
    {
        // Only OnlineSamples and Features are filled, and CreateNoWindow is never set, so the
        // round trip expects it to come back false.
        var platform = new Platform
        {
            Name = "WPF",
            OnlineSamples = new OnlineSamples { Link = new Link { DisplayName = "Online", Location = "https://example.com/demos", CanSourceBtnVisible = 2, IsAdminAccess = true } },
            Features = new Features { new Feature { FeatureContent = "Grid" } },
        };
        var board = new DashBoard { EditionCollection = new Editions { new Edition { Name = "Enterprise", Platforms = new Platforms { platform } } } };

        var xml = Save(board);
        // The root and collection element names are checked in the saved text itself, before it is
        // loaded back.
        Assert.Contains("<DashBoard", xml);
        Assert.Contains("<Editions>", xml);

        var loaded = Assert.Single(Load(xml).EditionCollection);
        Assert.Equal("Enterprise", loaded.Name);
        var back = Assert.Single(loaded.Platforms);
        Assert.Equal("WPF", back.Name);
        var link = back.OnlineSamples.Link;
        Assert.Equal(("Online", "https://example.com/demos", 2, true, false), (link.DisplayName, link.Location, link.CanSourceBtnVisible, link.IsAdminAccess, link.CreateNoWindow));
        Assert.Equal("Grid", Assert.Single(back.Features).FeatureContent);
    }

    [Fact]
    public void Select_RaisesPropertyChangedWithTheName()
    {
        var platform = new Platform { Name = "WPF" };
        var edition = new Edition { Name = "Enterprise", Platforms = new Platforms { platform } };
        var board = new DashBoard { EditionCollection = new Editions { edition } };
        var raised = new List<(object, string)>();
        PropertyChangedEventHandler record = (sender, e) => raised.Add((sender, e.PropertyName));

        // These selections are made before any handler is attached, so they add nothing to the
        // recorded list.
        board.SelectedEdition = edition;
        edition.SelectedPlatform = platform;
        Assert.Same(edition, board.SelectedEdition);
        Assert.Same(platform, edition.SelectedPlatform);

        board.PropertyChanged += record;
        edition.PropertyChanged += record;
        // The same objects are assigned again, and the test expects each assignment to raise an
        // event anyway, in order, with the owning object as sender and the property name as text.
        board.SelectedEdition = edition;
        edition.SelectedPlatform = platform;

        Assert.Equal(new List<(object, string)> { (board, "SelectedEdition"), (edition, "SelectedPlatform") }, raised);
    }

    [Fact]
    public void Load_RefusesAnotherRoot()
    {
        // Element names are case sensitive, so Dashboard does not match the DashBoard root and the
        // serializer throws InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => Load("<Dashboard><Editions /></Dashboard>"));
    }
}
