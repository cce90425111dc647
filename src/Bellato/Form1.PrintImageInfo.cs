/*
 * Defines a small value type nested in Form1 that pairs a FormChild with a Boolean completion
 * flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bellato {
public partial class Form1 : System.Windows.Forms.Form {
//====================================================================
//      Private helper classes
//====================================================================

	struct PrintImageInfo {
		public FormChild CForm;
		/// <summary>
		/// Defaults to false in a new or default struct value, so it reads as not done until it is
		/// set.
		/// </summary>
		public Boolean	Done;
	}
}
} //namespace Bellato
