// Stand-in for WinSCP's transfer results and errors (WinSCP is not served here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace WinSCP
{
    public class SessionRemoteException : Exception
    {
        internal SessionRemoteException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }

    public class TransferEventArgs : EventArgs
    {
        public string FileName { get; internal set; }

        public SessionRemoteException Error { get; internal set; }
    }

    public class FileTransferProgressEventArgs : EventArgs
    {
        /// <summary>Part of the current file already moved, from 0 to 1.</summary>
        public double FileProgress { get; internal set; }
    }

    public class TransferOperationResult
    {
        internal readonly List<TransferEventArgs> transfers = new List<TransferEventArgs>();

        public IEnumerable<TransferEventArgs> Transfers => transfers;

        /// <summary>Throws the first transfer's error, if any failed.</summary>
        public void Check()
        {
            var error = transfers.Select(t => t.Error).FirstOrDefault(e => e != null);
            if (error != null)
                throw error;
        }
    }
}
