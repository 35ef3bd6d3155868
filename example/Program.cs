using System.Runtime.Serialization;
using System.Text;
using RENNOTIA.UploadService;

// Does a caller's part: describes FOLDER as a FileData tree, writes it as the client's message,
// then reads the message back as the server does and prints the tree it got.
var root = new DirectoryInfo(args[0]);
var serializer = new DataContractSerializer(typeof(FileData));
var message = new MemoryStream();
serializer.WriteObject(message, Describe(root));
Console.WriteLine(Encoding.UTF8.GetString(message.ToArray()));
message.Position = 0;
Print((FileData)serializer.ReadObject(message), 0);

FileData Describe(FileSystemInfo entry)
{
    var item = new FileData
    {
        FileName = entry.Name,
        RelativePath = Path.GetDirectoryName(Path.GetRelativePath(root.FullName, entry.FullName))
    };
    if (entry is FileInfo file)
        item.OriginalSize = item.CurrentSize = file.Length;
    else
        item.RelativeItems = ((DirectoryInfo)entry).GetFileSystemInfos().Select(Describe).ToList();
    return item;
}

static void Print(FileData item, int depth)
{
    Console.WriteLine($"{new string(' ', 2 * depth)}{Path.Combine(item.RelativePath, item.FileName)} {item.CurrentSize}/{item.OriginalSize}");
    item.RelativeItems?.ForEach(child => Print(child, depth + 1));
}
