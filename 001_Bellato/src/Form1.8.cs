using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Zalmevio.CsComponents;
using Zalmevio.CsImaging;
using Zalmevio.CsSupport;
using Zalmevio.CsWin32;

namespace Bellato {
public partial class Form1 : System.Windows.Forms.Form {
//====================================================================
//      Private helper classes
//====================================================================

	private class DockInfoSort : IComparer {
		int IComparer.Compare (Object x, Object y) {
			DockInfo a = (DockInfo) x;
			DockInfo b = (DockInfo) y;
			if (a.pt == b.pt) return 0;
			if (a.pt.Y <= b.pt.Y) {
				if (a.pt.X <= b.pt.X) return -1;
				else return 1;
			}
			return 1;
		}
	}

	private struct DockInfo {
		public ToolStrip ts;
		public Point pt;
	}

	struct PrintImageInfo {
		public FormChild CForm;
		public Boolean	Done;
	}
}
} //namespace Bellato
