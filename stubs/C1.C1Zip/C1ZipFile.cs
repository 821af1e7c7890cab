// ComponentOne の C1.C1Zip の代わり(スタブ)。
// FormMain が呼ぶ分だけを持ち、解凍は System.IO.Compression に任せる。
namespace C1.C1Zip
{
    public class C1ZipFile
    {
        public C1ZipFile(string fileName)
        {
            this.Entries = new C1ZipEntryCollection(fileName);
        }

        public C1ZipEntryCollection Entries { get; private set; }
    }

    public class C1ZipEntryCollection
    {
        private string fileName;

        internal C1ZipEntryCollection(string fileName)
        {
            this.fileName = fileName;
        }

        // すべてのエントリをフォルダごと path の下に上書きで解凍する
        public void ExtractFolder(string path)
        {
            using (System.IO.Compression.ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(this.fileName))
            {
                foreach (System.IO.Compression.ZipArchiveEntry entry in archive.Entries)
                {
                    string dest = System.IO.Path.Combine(path, entry.FullName);
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(dest));
                    if (entry.Name.Length > 0)
                    {
                        System.IO.Compression.ZipFileExtensions.ExtractToFile(entry, dest, true);
                    }
                }
            }
        }
    }
}
