/*
 * Copies a window's pixels, or the whole desktop's, into a GDI+ Image through raw Win32 calls. It
 * also offers wrappers that save that image to a file or place it on a one-page PDF. CaptureWindow
 * does the real work: the other capture methods all call it, and CaptureScreen just passes it the
 * desktop window handle. ExportFormToPDF chains four steps: the capture, a save dialog, PdfSharp
 * page setup, and an offer to open the folder of the saved file.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GeneralLibs
{
    public class CaptureForm
    {
        /// <summary>
        /// Native GDI entry points used to build an off-screen bitmap and copy window pixels into
        /// it.
        /// </summary>
        private class GDI32
        {

            public const int SRCCOPY = 0x00CC0020; // BitBlt dwRop parameter

            [DllImport("gdi32.dll")]
            public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest,
                int nWidth, int nHeight, IntPtr hObjectSource,
                int nXSrc, int nYSrc, int dwRop);
            [DllImport("gdi32.dll")]
            public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth,
                int nHeight);
            [DllImport("gdi32.dll")]
            public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
            [DllImport("gdi32.dll")]
            public static extern bool DeleteDC(IntPtr hDC);
            [DllImport("gdi32.dll")]
            public static extern bool DeleteObject(IntPtr hObject);
            [DllImport("gdi32.dll")]
            public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
        }

        private class User32
        {

            /// <summary>
            /// Sequential layout keeps the four ints in the order Win32 expects, so GetWindowRect
            /// can fill this struct by reference.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct RECT
            {
                public int left;
                public int top;
                public int right;
                public int bottom;
            }

            [DllImport("user32.dll")]
            public static extern IntPtr GetDesktopWindow();

            [DllImport("user32.dll")]
            public static extern IntPtr GetWindowDC(IntPtr hWnd);

            [DllImport("user32.dll")]
            public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

            [DllImport("user32.dll")]
            public static extern IntPtr GetWindowRect(IntPtr hWnd, ref RECT rect);
        }

        public Image CaptureScreen()
        {
            return CaptureWindow(User32.GetDesktopWindow());
        }

        /// <summary>
        /// The bitmap size comes from GetWindowRect in screen coordinates. For example, left 100,
        /// right 900, top 50 and bottom 650 give an 800x600 copy. GetWindowDC covers the whole
        /// window including its frame, so the copy starts at 0,0 of that DC.
        /// </summary>
        public Image CaptureWindow(IntPtr handle)
        {
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            User32.RECT windowRect = new User32.RECT();
            User32.GetWindowRect(handle, ref windowRect);
            int width = windowRect.right - windowRect.left;
            int height = windowRect.bottom - windowRect.top;
            IntPtr hdcDest = GDI32.CreateCompatibleDC(hdcSrc);
            IntPtr hBitmap = GDI32.CreateCompatibleBitmap(hdcSrc, width, height);
            // The previously selected object is kept so it can be selected back before the memory
            // DC is deleted, leaving the bitmap selected into no DC.
            IntPtr hOld = GDI32.SelectObject(hdcDest, hBitmap);
            GDI32.BitBlt(hdcDest, 0, 0, width, height, hdcSrc, 0, 0,
                GDI32.SRCCOPY);
            GDI32.SelectObject(hdcDest, hOld);
            GDI32.DeleteDC(hdcDest);
            User32.ReleaseDC(handle, hdcSrc);
            // FromHbitmap builds a GDI+ image from the handle, after which the GDI bitmap handle
            // is deleted. The caller owns the returned Image.
            Image img = Image.FromHbitmap(hBitmap);
            GDI32.DeleteObject(hBitmap);
            return img;
        }

        public void CaptureWindowToFile(IntPtr handle, string filename,
            ImageFormat format)
        {
            Image img = CaptureWindow(handle);
            img.Save(filename, format);
        }

        public Image CaptureWindowToImageObject(IntPtr handle)
        {
            Image img = CaptureWindow(handle);
            return img;
        }


        public void CaptureScreenToFile(string filename, ImageFormat format)
        {
            Image img = CaptureScreen();
            img.Save(filename, format);
        }
        public static void ExportFormToPDF(Form form)
        {
            CaptureForm ct = new CaptureForm();
            // The form is captured before the save dialog is shown, so the image reflects the form
            // as it was when the export was requested.
            Image img = ct.CaptureWindowToImageObject(form.Handle);
            
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "PDF File|*.pdf";
            
            // Cancelling the dialog skips all PDF work and nothing is written.
            DialogResult d= saveFileDialog1.ShowDialog();
            if (d.Equals(DialogResult.OK))
            {
                PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
                PdfSharp.Pdf.PdfPage pg = new PdfSharp.Pdf.PdfPage();
                document.Pages.Add(pg);
                // The page takes the image's pixel width and height as its page units, so the
                // image drawn at 0,0 fills it without scaling. For example, an 800x600 capture
                // gives an 800 by 600 page.
                PdfSharp.Drawing.XSize size = new PdfSharp.Drawing.XSize(img.Width, img.Height);
                pg.Height = size.Height;
                pg.Width = size.Width;

                PdfSharp.Drawing.XGraphics xgraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pg);

                PdfSharp.Drawing.XImage ximage = PdfSharp.Drawing.XImage.FromGdiPlusImage(img);
                xgraphics.DrawImage(ximage, 0, 0, img.Width, img.Height);

                // Save the document...

                document.Save(saveFileDialog1.FileName);
                document.Close();
                // A Yes answer hands the saved path to ExportToExcel.OpenFolderAndSelectFile; No
                // just returns.
                if (MessageBox.Show("Xuất ra PDF thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ExportToExcel.OpenFolderAndSelectFile(saveFileDialog1.FileName);
                }
            }            

        }
    }
}
