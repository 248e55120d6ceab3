/*
 * A COM-hidden delegate type for handlers that take a sender and CustomDrawBarItemEventArgs.
 */
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Controls;

namespace WELROFEN.RibbonDXNet
{
	[ComVisible(false)]
	public delegate void CustomDrawBarItemEventHandler(object sender, CustomDrawBarItemEventArgs e);
}
