/*
 * Stand-in for Syncfusion's licensed PDF library, which is not served here: only the two types
 * that WorkerProtocol's AnnotationStyle names, with no members, since the files use none.
 */
namespace Syncfusion.Pdf.Interactive
{
public enum PdfPopupIcon
{
}
}
namespace Syncfusion.Pdf.Graphics
{
public struct PdfColor
{
}
}
