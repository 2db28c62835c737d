// Job: a person types the lines of a purchase invoice (MuaHang.FrmEditHoaDonMuaHang) with the keyboard, in its line
// grid (CustomControls.CustomGrid over the XtraGrid stand-in): Down opens a line, the goods code typed into the
// goods cell is looked up with Tab (this program turns Enter into Tab), Tab goes on to the quantity and the
// discount, Down on the last line opens the next one, and "Ghi sổ" is pressed while the last discount is still being
// typed. The database holds both lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class GridTypingTests
    {
        [Fact]
        public void PurchaseInvoiceLinesTypedWithTheKeyboardAreAllSaved()
        {
            Program.LogInAsAdministrator();
            Guid ncc = Db.NewSupplier("NCCGT", "Công ty Dược Gõ Phím");
            Db.NewGoods("GT-PARA", "Paracetamol gõ phím", 25000m, "GiaBanHienTai", 25000m);
            Db.NewGoods("GT-AMOX", "Amoxicillin gõ phím", 40000m, "GiaBanHienTai", 40000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();

            // goods code, lot, expiry, quantity, list price, discount %: 10 x 25000 less 20 %, then 5 x 40000 less 25 %
            ChungTu hoaDon = Ui.TypePurchaseInvoice(ncc, "GT-HDM-0001", "GT-PNK-0001", new[] { "GT-PARA", "", "", "10", "", "20" }, new[] { "GT-AMOX", "", "", "5", "", "25" });
            Assert.Equal(350000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienNT FROM ChungTu WHERE ChungTuID = @ID AND GhiSo = 1", "@ID", hoaDon.ChungTuID)));
            Assert.Equal(15m, Convert.ToDecimal(Db.Scalar("SELECT SUM(k.Value1) FROM KhoanMucChungTu k JOIN ChungTu c ON c.ChungTuID = k.ChungTuID WHERE c.ChungTuGocID = @ID", "@ID", hoaDon.ChungTuID)));
        }
    }

    // The keyboard as the program's message loop hands it on (Application.DoEvents does not pre-process keys): the
    // focused control's key pre-processing (dialog keys, the grid's navigation), then the message itself.
    static class Keyboard
    {
        static readonly Type XplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");

        static void Send(Form frm, int msg, int wParam)
        {
            Control c = Focused(frm);
            if (c == null) return;
            Message m = Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)1);
            if (c.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
                XplatUI.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), Msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { c.Handle, Enum.ToObject(Msg, msg), (IntPtr)wParam, (IntPtr)1 });
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
        }

        static Control Focused(Control root)
        {
            if (root.Focused) return root;
            foreach (Control child in root.Controls) { Control f = Focused(child); if (f != null) return f; }
            return null;
        }

        public static void Key(Form frm, Keys key)
        {
            Send(frm, 0x100, (int)key); // WM_KEYDOWN
            Send(frm, 0x101, (int)key); // WM_KEYUP
        }

        /// <summary>Types each text into a cell of the focused line, Tab between them ("" leaves the cell as it is).</summary>
        public static void Cells(Form frm, params string[] texts)
        {
            for (int i = 0; i < texts.Length; i++)
            {
                if (i > 0) Key(frm, Keys.Tab);
                foreach (char ch in texts[i]) Send(frm, 0x102, ch); // WM_CHAR
            }
        }
    }
}
