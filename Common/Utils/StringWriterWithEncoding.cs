using System.IO;
using System.Text;

namespace Common.Utils
{
    // StringWriter cuya declaración XML indica la codificación dada (UTF-8 en los CFDI).
    public class StringWriterWithEncoding : StringWriter
    {
        private readonly Encoding encoding;

        public StringWriterWithEncoding(Encoding encoding)
        {
            this.encoding = encoding;
        }

        public override Encoding Encoding => encoding;
    }
}
