/*
 * Evaluates arithmetic text such as "2*(X+1.5)" made of decimal numbers, variables, + - * / and
 * parentheses. BieuThuc.Parse builds a binary tree by normalising the text, reading one operand
 * and one operator, and parsing the rest recursively. XepTheoUuTien then rotates that tree so that
 * precedence and left-to-right order hold. Variables are looked up in the ThamBien list, which
 * every child node shares with its parent, and reading Value computes the result recursively from
 * the leaves.
 */
using System;
using System.Collections;
using System.Globalization;

namespace GeneralLibs
{
	/// <summary>
	/// A leaf operand holding a fixed number, with KieuToanHang marking it as a literal (So) or a
	/// variable (Bien); value stays -1 until it is set.
	/// </summary>
	public class ToanHang
	{
		public KieuToanHang KieuToanHang;
		protected decimal value = -1;
		public ToanHang()
		{

		}
		public virtual decimal Value 
		{
			get 
			{
				return value;
			}
			set 
			{
				this.value=value;
			}
		}
	}
	/// <summary>
	/// One tree node, made of ToanHang1 and optionally ToanTu with ToanHang2; when ToanHang2 is
	/// null the node stands for ToanHang1 alone.
	/// </summary>
	public class BieuThuc:ToanHang
	{
		public ArrayList ThamBien;
		private ToanHang ToanHang1=null;
		private ToanTu ToanTu;
		private ToanHang ToanHang2=null;
		// Written in parentheses: its operators are not regrouped with those outside.
		private bool Nhom=false;
		public BieuThuc()
		{
			KieuToanHang=KieuToanHang.BieuThuc;
		}
		/// <summary>
		/// True only when the bracket at index 0 closes at the last character: "((1))" first
		/// returns to count 0 at its end, but "(1)+(2)" does so at index 2, so those are not one
		/// outer pair.
		/// </summary>
		private static bool BaoNgoaiCung(string bieuthuc)
		{
			int dem=0;
			for(int j=0;j<bieuthuc.Length;j++)
			{
				if(bieuthuc[j]=='(') dem++;
				if(bieuthuc[j]==')') dem--;
				if(dem==0) return j==bieuthuc.Length-1;
			}
			return false;
		}
		/// <summary>
		/// Also upper-cases the text, so variable names become upper case, and peels off outer
		/// pairs that wrap everything, so "((2+3))" becomes "2+3"; an empty result makes
		/// bieuthuc[0] throw, which callers turn into CustomException.
		/// </summary>
		public static string ChuanHoaBieuThuc(string bieuthuc)
		{
			bieuthuc = bieuthuc.Replace("\t"," ");
			bieuthuc = bieuthuc.Replace("  "," ");
			bieuthuc = bieuthuc.Trim();
			try
			{
				bieuthuc=bieuthuc.ToUpper();
			} 
			catch{}
			while(true) 
			{
				if(bieuthuc[0] =='(' && bieuthuc[bieuthuc.Length-1] ==')' && BaoNgoaiCung(bieuthuc)) 
				{
					bieuthuc=bieuthuc.Substring(1,bieuthuc.Length-2);
					bieuthuc = bieuthuc.Trim();
				}
				else break;
			};
			return bieuthuc;
		}
		/// <summary>
		/// Parses the first operand, one operator, then the whole rest as one sub-expression, which
		/// is then regrouped (XepTheoUuTien) so that * and / go before + and - and equal ones go
		/// left to right: "2-3-4" gives (2-3)-4=-5 and "2*3+4" gives (2*3)+4=10.
		/// </summary>
		public void Parse(string bieuthuc)
		{
			try
			{
				bieuthuc= BieuThuc.ChuanHoaBieuThuc(bieuthuc);
			} 
			catch 
			{
				throw new CustomException("Biểu thức không hợp lệ.");
			}
			if(bieuthuc.Length==0) 
			{
				throw new CustomException("Biểu thức không hợp lệ.");
			}
			int i=0;
			string s;
			// i counts open brackets until the bracket at index 0 closes, then takes that closing
			// index.
			if(bieuthuc[0]=='(') 
			{
				i=1;
				for(int j=1;j<bieuthuc.Length;j++)
				{
					if(bieuthuc[j]==')') 
						i--;
					if(bieuthuc[j]=='(') i++;
					if(i==0) 
					{
						i=j;
						break;
					}
				}
				s=bieuthuc.Substring(1,i-1);
				// i now points just past the closing bracket, where the operator search resumes.
				i++;

				// The group shares ThamBien and is marked Nhom, so no regrouping reaches into it.
				ToanHang1=new BieuThuc();
				((BieuThuc)ToanHang1).ThamBien = this.ThamBien;
				((BieuThuc)ToanHang1).Parse(s);
				((BieuThuc)ToanHang1).Nhom=true;
			} 
			else if(bieuthuc[0]>='0' && bieuthuc[0] <='9') 
			{
				i=1;
				// Only one dot is accepted, so "1.2.3" is rejected.
				bool isDot=false;
				while(i<bieuthuc.Length) 
				{
					if(bieuthuc[i]=='.')
					{
						if(isDot==true) throw new CustomException("Biểu thức không hợp lệ");
						isDot=true;
						i++;
					}
					else if(bieuthuc[i]>='0' && bieuthuc[i] <='9') 
					{
						i++;
					}
					else 
						break;
					
				}
				s=bieuthuc.Substring(0,i);
				
				ToanHang1=new ToanHang();
				ToanHang1.KieuToanHang=KieuToanHang.So;
				// The invariant culture makes '.' the decimal separator on any machine locale.
				ToanHang1.Value=decimal.Parse(s, CultureInfo.InvariantCulture);
			}
			else if(bieuthuc[0]>='A' && bieuthuc[0] <='Z')	
			{
				// Variables are allowed only when a non-empty ThamBien list was given.
				if(ThamBien==null || ThamBien.Count==0) 
				{
					throw new CustomException("Biểu thức không hợp lệ.");
				}
				i=1;
				// After the first letter a name takes letters and '_'; a digit ends it.
				while(i<bieuthuc.Length) 
				{
					if(bieuthuc[i]>='A' && bieuthuc[i] <='Z' || bieuthuc[i]=='_') 
						i++;
					else 
						break;
				}
				s=bieuthuc.Substring(0,i);
				bool found=false;
				BienSoGiaTri bienSoGiaTri=null;
				foreach(BienSoGiaTri bshh in ThamBien)
				{
					// The comparison is case-sensitive against the upper-cased text, so only an
					// upper-case Bien can match.
					if(bshh.Bien==s)
					{
						bienSoGiaTri=bshh;
						found=true;
						break;
					}
				}
				if(!found) 
				{
					throw new CustomException("Biểu thức không hợp lệ.");
				}
				ToanHang1=new ToanHang();
				ToanHang1.KieuToanHang=KieuToanHang.Bien;
				// GiaTri is copied now, so changing it after parsing does not change this tree's
				// result.
				ToanHang1.Value=bienSoGiaTri.GiaTri;
			} 
			else 
			{
				throw new CustomException("Biểu thức không hợp lệ");
			}
			// Nothing follows, so ToanHang2 stays null and Value returns ToanHang1.
			if(i<bieuthuc.Length) 
			{
				bieuthuc=bieuthuc.Substring(i);
			}
			else 
				return;
			try
			{
				bieuthuc = BieuThuc.ChuanHoaBieuThuc(bieuthuc);
			} 
			catch 
			{
				throw new CustomException("Biểu thức không hợp lệ.");
			}
			if (bieuthuc[0]=='+') ToanTu=ToanTu.Add;
			else if (bieuthuc[0]=='-') ToanTu=ToanTu.Sub;
			else if (bieuthuc[0]=='*') ToanTu=ToanTu.Mul;
			else if (bieuthuc[0]=='/') ToanTu=ToanTu.Div;
			else throw new CustomException("Biểu thức không hợp lệ.");
			i=1;
			bool nhom;
			try
			{
				bieuthuc = bieuthuc.Substring(i);
				// This must be checked before ChuanHoaBieuThuc strips the brackets: for "2*(3+4)"
				// the rest "(3+4)" gives nhom true, so 3+4 stays grouped and the result is 2*7=14,
				// not 10.
				nhom = bieuthuc.Trim().StartsWith("(") && BaoNgoaiCung(bieuthuc.Trim());
				bieuthuc = BieuThuc.ChuanHoaBieuThuc(bieuthuc);
			} 
			catch 
			{
				throw new CustomException("Biểu thức không hợp lệ.");
			}
			ToanHang2=new BieuThuc();
			((BieuThuc)ToanHang2).ThamBien = this.ThamBien;
			((BieuThuc)ToanHang2).Parse(bieuthuc);				
			((BieuThuc)ToanHang2).Nhom=nhom;
			XepTheoUuTien();
		}
		/// <summary>
		/// "a op rest": while rest is not in parentheses and op goes before (or with) its first
		/// operator, a op is taken into rest's first operand, e.g. 2*(3+4) parsed from 2*3+4 becomes
		/// (2*3)+4 and 2-(3-4) from 2-3-4 becomes (2-3)-4.
		/// </summary>
		private void XepTheoUuTien()
		{
			BieuThuc con = ToanHang2 as BieuThuc;
			// A null con.ToanHang2 means the rest was a single operand, so there is nothing to
			// regroup.
			if(con==null || con.Nhom || con.ToanHang2==null) return;
			bool nhan = ToanTu==ToanTu.Mul || ToanTu==ToanTu.Div;
			bool nhanCon = con.ToanTu==ToanTu.Mul || con.ToanTu==ToanTu.Div;
			// A + or - before * or / keeps the right side whole, so 2+3*4 stays 2+(3*4).
			if(!nhan && nhanCon) return;
			BieuThuc trai=new BieuThuc();
			trai.ThamBien=this.ThamBien;
			trai.ToanHang1=ToanHang1;
			trai.ToanTu=ToanTu;
			trai.ToanHang2=con.ToanHang1;
			// trai's right operand may itself be an ungrouped node from an earlier rotation, so
			// 2-3*4-5 goes from 2-((3*4)-5) to (2-(3*4))-5=-15.
			trai.XepTheoUuTien();
			ToanHang1=trai;
			ToanTu=con.ToanTu;
			ToanHang2=con.ToanHang2;
		}
		/// <summary>
		/// Recomputed from the children on every read and stored in value; a node that was never
		/// parsed has no ToanHang1 and throws.
		/// </summary>
		public override decimal Value 
		{
			get 
			{
				if(ToanHang1==null) 
				{
					throw new CustomException("Biểu thức không hợp lệ.");
				}
				if(ToanHang2==null) 
				{
					value = ToanHang1.Value;
					return value;
				}
				switch(ToanTu)
				{
					case ToanTu.Add:
						value=ToanHang1.Value+ToanHang2.Value;
						break;
					case ToanTu.Sub:
						value=ToanHang1.Value-ToanHang2.Value;
						break;
					case ToanTu.Mul:
						value=ToanHang1.Value*ToanHang2.Value;
						break;
					case ToanTu.Div:
						// A zero divisor is reported as a CustomException before the division
						// runs.
						if(ToanHang2.Value==0) 
						{
							throw new CustomException("Lỗi chia cho 0.");
						}
						value=ToanHang1.Value/ToanHang2.Value;
						break;
					default:
						throw new CustomException("Biểu thức không hợp lệ.");
				}
				return value;
			}
			set 
			{
				this.value=value;
			}
		}
	}
	/// <summary>
	/// Name and value of one variable; if ThamBien holds duplicate names, Parse uses the first one
	/// in list order.
	/// </summary>
	public class BienSoGiaTri
	{
		public string Bien;
		public decimal GiaTri;
		public BienSoGiaTri(string bien,decimal giatri)
		{
			this.Bien=bien;
			this.GiaTri=giatri;
		}

	}
}
