// Stand-in for WinSCP's TransferOptions (WinSCP is not served here). SFTP always moves the bytes as they are
// and this stand-in never resumes a transfer, so only PreserveTimestamp changes what a transfer does.
namespace WinSCP
{
    public enum TransferMode { Binary }

    public enum TransferResumeSupportState { Off }

    public class TransferResumeSupport
    {
        public TransferResumeSupportState State { get; set; }
    }

    public class FilePermissions
    {
    }

    public class TransferOptions
    {
        public TransferMode TransferMode { get; set; }

        public FilePermissions FilePermissions { get; set; }

        public bool PreserveTimestamp { get; set; } = true;

        public TransferResumeSupport ResumeSupport { get; } = new TransferResumeSupport();
    }
}
