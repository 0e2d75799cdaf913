// Stand-in for WinSCP's Session (WinSCP is not served here): an SFTP session over SSH.NET.
using System;
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace WinSCP
{
    public class Session : IDisposable
    {
        private SftpClient sftp;

        /// <summary>Raised on the calling thread while a file moves.</summary>
        public event EventHandler<FileTransferProgressEventArgs> FileTransferProgress;

        public void Open(SessionOptions sessionOptions)
        {
            sftp = new SftpClient(sessionOptions.HostName, sessionOptions.PortNumber, sessionOptions.UserName, sessionOptions.Password);
            string esperada = (sessionOptions.SshHostKeyFingerprint ?? "").Trim();
            // An empty fingerprint makes this session trust any host key, whereas WinSCP's
            // Session.Open refuses to start without a fingerprint unless told to accept any key.
            esperada = esperada.Substring(esperada.LastIndexOf(' ') + 1).Replace("SHA256:", "").TrimEnd('=');
            sftp.HostKeyReceived += (sender, e) =>
                e.CanTrust = esperada.Length == 0 || esperada == e.FingerPrintSHA256.TrimEnd('=') || esperada.Equals(e.FingerPrintMD5, StringComparison.OrdinalIgnoreCase);
            try
            {
                sftp.Connect();
            }
            catch (Exception ex)
            {
                throw new SessionRemoteException("No se pudo abrir la sesión con " + sessionOptions.HostName + ":" + sessionOptions.PortNumber + ": " + ex.Message, ex);
            }
        }

        public bool FileExists(string path)
        {
            return sftp.Exists(path);
        }

        public void CreateDirectory(string path)
        {
            try
            {
                sftp.CreateDirectory(path);
            }
            catch (SshException ex)
            {
                throw new SessionRemoteException(sftp.Exists(path)
                    ? "Cannot create remote directory '" + path + "': it already exists."
                    : "Cannot create remote directory '" + path + "': " + ex.Message, ex);
            }
        }

        /// <summary>Uploads one file; a remote path ending in '/' is the folder that receives it under its own name.</summary>
        public TransferOperationResult PutFiles(string localPath, string remotePath, bool remove, TransferOptions options)
        {
            // Only one file is sent; unlike WinSCP, a wildcard or a folder in the local path is
            // not expanded.
            if (remotePath.EndsWith("/"))
                remotePath += Path.GetFileName(localPath);
            return transferir(localPath, () => File.OpenRead(localPath), () => sftp.Create(remotePath), remove ? () => File.Delete(localPath) : (Action)null,
                (options ?? new TransferOptions()).PreserveTimestamp ? () =>
                {
                    var atributos = sftp.GetAttributes(remotePath);
                    atributos.LastWriteTime = File.GetLastWriteTime(localPath);
                    sftp.SetAttributes(remotePath, atributos);
                } : (Action)null);
        }

        /// <summary>Downloads one file; a local path ending in '\' or '/' is the folder that receives it under its own name.</summary>
        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove, TransferOptions options)
        {
            if (localPath.EndsWith("\\") || localPath.EndsWith("/"))
                localPath += remotePath.Substring(remotePath.LastIndexOf('/') + 1);
            return transferir(remotePath, () => sftp.OpenRead(remotePath), () => File.Create(localPath), remove ? () => sftp.DeleteFile(remotePath) : (Action)null,
                (options ?? new TransferOptions()).PreserveTimestamp ? () => File.SetLastWriteTime(localPath, sftp.GetLastWriteTime(remotePath)) : (Action)null);
        }

        private TransferOperationResult transferir(string fileName, Func<Stream> abrirOrigen, Func<Stream> crearDestino, Action quitarOrigen, Action conservarFecha)
        {
            var resultado = new TransferOperationResult();
            var transferencia = new TransferEventArgs { FileName = fileName };
            try
            {
                using (Stream origen = abrirOrigen())
                using (Stream destino = crearDestino())
                {
                    long total = origen.Length, copiados = 0;
                    byte[] buffer = new byte[32768];
                    int leidos;
                    while ((leidos = origen.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        destino.Write(buffer, 0, leidos);
                        copiados += leidos;
                        // Only FileProgress is filled in here; OverallProgress, FileName and
                        // speed, which WinSCP also reports, keep their defaults.
                        FileTransferProgress?.Invoke(this, new FileTransferProgressEventArgs { FileProgress = total == 0 ? 1 : (double)copiados / total });
                    }
                }
                conservarFecha?.Invoke();
                quitarOrigen?.Invoke();
            }
            catch (Exception ex)
            {
                transferencia.Error = new SessionRemoteException("Error al transferir " + fileName + ": " + ex.Message, ex);
            }
            resultado.transfers.Add(transferencia);
            return resultado;
        }

        public void Dispose()
        {
            sftp?.Dispose();
        }
    }
}
