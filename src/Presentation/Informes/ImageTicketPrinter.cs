/*
 * Declares a class with only an empty parameterless constructor.
 */
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Presentation.Informes
{
    public class ImageTicketPrinter
    {
        public ImageTicketPrinter()
        {
        }
    }
}
