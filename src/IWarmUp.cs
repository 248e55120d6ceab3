/*
 * Declares a COM-visible dual interface pairing a Start call with queries for readiness, an int
 * millisecond count and an error string.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace WELROFEN.RibbonDXNet;

[ComVisibleAttribute(true)]
[Guid("692ef758-cab7-48d2-a844-2f5eb7a6b624")]
public interface IWarmUp {
    void Start();
    bool IsReady();
    int Milliseconds();
    string Error();
}
