using System.Threading.Tasks;

namespace FileScanner
{
    public class ScanForm
    {
        public Task RunScanAsync() => Task.CompletedTask;

        public void WgqB9ScZoO(string path)
        {
        }
    }
}
