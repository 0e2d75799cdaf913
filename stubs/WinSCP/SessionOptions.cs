// Stand-in for WinSCP's SessionOptions (WinSCP is not served here): where and as whom an SFTP session connects.
namespace WinSCP
{
    public enum Protocol { Sftp }

    public class SessionOptions
    {
        public Protocol Protocol { get; set; }

        public string HostName { get; set; }

        public int PortNumber { get; set; } = 22;

        public string UserName { get; set; }

        public string Password { get; set; }

        /// <summary>"ssh-ed25519 255 &lt;SHA-256 in base64&gt;" or the MD5 "xx:xx:…" form; empty accepts the server's key.</summary>
        public string SshHostKeyFingerprint { get; set; }
    }
}
