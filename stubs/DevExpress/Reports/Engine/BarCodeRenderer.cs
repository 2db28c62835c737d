// Stand-in for DevExpress XtraPrinting BarCode (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.Native
{
    // Draws a bar code symbol as a one-pixel-per-module bitmap. QR codes are encoded by the QRCoder library the
    // program ships with (loaded at run time, so the stand-in needs no reference to it).
    internal static partial class BarCodeRenderer
    {
        public static Image Render(BarCodeGeneratorBase symbology, string text)
        {
            try
            {
                var qr = symbology as QRCodeGenerator;
                var asm = Assembly.Load("QRCoder");
                var genType = asm.GetType("QRCoder.QRCodeGenerator");
                var eccType = genType.GetNestedType("ECCLevel");
                var method = genType.GetMethods().First(m => m.Name == "CreateQrCode" && m.GetParameters().Length >= 2 && m.GetParameters()[0].ParameterType == typeof(string));
                var ps = method.GetParameters();
                var args = new object[ps.Length];
                args[0] = text;
                args[1] = Enum.Parse(eccType, "M");
                for (int i = 2; i < ps.Length; i++) args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : (ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null);
                for (int i = 2; i < ps.Length; i++) if (ps[i].Name == "forceUtf8" && text.Any(ch => ch > 127)) args[i] = true;
                var gen = Activator.CreateInstance(genType);
                var data = method.Invoke(gen, args);
                var matrix = (System.Collections.IList)data.GetType().GetProperty("ModuleMatrix").GetValue(data, null);
                int n = matrix.Count;
                int quiet = 0, size = n;
                var bmp = new Bitmap(size, size);
                bmp.SetResolution(25, 25);
                for (int y = 0; y < size; y++)
                {
                    var row = (BitArray)matrix[y + quiet];
                    for (int x = 0; x < size; x++) bmp.SetPixel(x, y, row[x + quiet] ? Color.Black : Color.White);
                }
                (gen as IDisposable)?.Dispose();
                return bmp;
            }
            catch (Exception) { return null; }
        }
    }
}
