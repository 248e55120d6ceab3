/*
 * A COM-hidden attribute class with no data and no behaviour.
 */
using System;
using System.Runtime.InteropServices;

namespace WELROFEN.RibbonDXNet
{
	[ComVisible(false)]
public class LoaderHookerAttribute : Attribute
    {
    public LoaderHookerAttribute()
	{
	}
    }
}
