/*
 * Sets up a DevExpress label with a bold 9.75-point Segoe UI font and vertical auto-sizing. It
 * draws a separator line under the text, with no line shadow.
 */
using DevExpress.XtraEditors;
using System.Drawing;
using System.Runtime.InteropServices;

namespace WELROFEN.RibbonDXNet {
	[ComVisible(false)]
	public class BackstageViewLabel : LabelControl {
		public BackstageViewLabel() {
			this.Appearance.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.AutoSizeMode = LabelAutoSizeMode.Vertical;
			this.LineLocation = LineLocation.Bottom;
			this.LineVisible = true;
			this.ShowLineShadow = false;
		}
	}
}
