/*
 * Sends FileData trees through DataContractSerializer and checks that they come back intact. Item
 * builds a node with fixed values in every scalar property. AssertSame compares every public
 * property except RelativeItems by reflection, then recurses through the children in order. One
 * test writes a tree and reads it back; the other reads hand-written XML in the data contract
 * namespace.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using RENNOTIA.UploadService;
using Xunit;

public class FileDataTests
{
    static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(FileData));

    /// <summary>
    /// Leaves get a null RelativeItems rather than an empty list, and the first test checks that
    /// this null survives the trip.
    /// </summary>
    static FileData Item(string name, params FileData[] items) => new FileData
    {
        FileName = name, RelativePath = "dir", CurrentSize = 1, OriginalSize = 2, FileHash = "h", CatalogId = 3,
        CatalogIdOut = "4", Owner = "o", ReadPermission = 5, WritePermission = 6, LayerType = "t", LayerName = "l",
        RelativeItems = items.Length > 0 ? new List<FileData>(items) : null
    };

    static void AssertSame(FileData expected, FileData actual)
    {
        foreach (var property in typeof(FileData).GetProperties())
            if (property.Name != nameof(FileData.RelativeItems))
                Assert.Equal(property.GetValue(expected), property.GetValue(actual));
        // Comparing nullable counts makes a null list differ from a non-null one, and a null bound
        // ends the loop at once.
        Assert.Equal(expected.RelativeItems?.Count, actual.RelativeItems?.Count);
        for (var i = 0; i < expected.RelativeItems?.Count; i++)
            AssertSame(expected.RelativeItems[i], actual.RelativeItems[i]);
    }

    [Fact]
    public void TreeComesBackMemberForMember()
    {
        var sent = Item("root", Item("a.txt"), Item("sub", Item("b.txt")));
        var stream = new MemoryStream();
        Serializer.WriteObject(stream, sent);
        // Rewinds so that ReadObject reads the stream from the start.
        stream.Position = 0;

        var received = (FileData)Serializer.ReadObject(stream);

        AssertSame(sent, received);
        Assert.Null(received.RelativeItems[0].RelativeItems);
    }

    [Fact]
    public void PeerXmlIsReadUnderTheMemberNames()
    {
        const string xml = "<FileData xmlns=\"http://schemas.datacontract.org/2004/07/RENNOTIA.UploadService\">"
            + "<CatalogId>3</CatalogId><CatalogIdOut>4</CatalogIdOut><CurrentSize>1</CurrentSize><FileHash>h</FileHash>"
            + "<FileName>root</FileName><LayerName>l</LayerName><LayerType>t</LayerType><OriginalSize>2</OriginalSize>"
            + "<Owner>o</Owner><ReadPermission>5</ReadPermission>"
            + "<RelativeItems><FileData><FileName>a.txt</FileName></FileData></RelativeItems>"
            + "<RelativePath>dir</RelativePath><WritePermission>6</WritePermission></FileData>";

        var received = (FileData)Serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(xml)));

        AssertSame(Item("root", new FileData { FileName = "a.txt" }), received);
    }
}
