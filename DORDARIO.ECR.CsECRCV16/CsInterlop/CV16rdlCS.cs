/*
 * Defines native-layout RECT and SIZE structs built from System.Drawing values, plus button-state
 * and text-position enums, nested in an empty class.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DORDARIO.ECR.CsECRCV16.CsInterlop
{
	public class CV16rdlCS
	{
        public CV16rdlCS()
        {
        }

		/// <summary>
		/// Sequential layout keeps the field order left, top, right, bottom in memory, whatever
		/// order the constructors assign them.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
		/// <summary>
		/// Rect構造
		/// </summary>
		public struct RECT
		{
			public RECT(RECT rect)
			{
				this.top = rect.top;
				this.left = rect.left;
				this.bottom = rect.bottom;
				this.right = rect.right;
			}

			/// <summary>
			/// Rectangle(10, 20, 30, 40) gives left 10, top 20, right 40, bottom 60.
			/// </summary>
			public RECT(Rectangle rc)
			{
				this.top = rc.Top;
				this.left = rc.Left;
				this.bottom = rc.Bottom;
				this.right = rc.Right;
			}

			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
		/// <summary>
		/// Size構造
		/// </summary>
		public struct SIZE
		{
			public SIZE(Size size)
			{
				this.width = size.Width;
				this.height = size.Height;
			}

			public int width;
			public int height;
		}

		/// <summary>
		/// Members take 0 to 3 in declared order and are stored as 64-bit values.
		/// </summary>
		public enum EnumBtnCond : long
		{
			eBtnCondNormal,
			eBtnCondForcus,
			eBtnCondSel,
			eBtnCondDisabled
		}

		public enum EnumTextPos : long
		{
			eTextPosCenter,
			eTextPosLeft,
			eTextPosRight
		}
	}
}
