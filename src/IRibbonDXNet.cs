/*
 * Declares the COM contract for a ribbon component built on DevExpress XtraBars. It has two parts:
 * a dual interface of properties and methods, and a separate IDispatch-only interface for the
 * events it raises back to the client. Ribbon items on pages are addressed by a chain of titles:
 * page, then page group, then optionally a button group, then the button, editor or option. Calls
 * on such an item therefore need the titles of every container above it. Both interfaces are
 * identified by fixed Guid values, and registered clients bind through them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace WELROFEN.RibbonDXNet;

#region RibbonDXNet
/// <summary>
/// With no InterfaceType attribute this interface is exposed as dual, so early-bound clients depend
/// on the member order. Inserting, removing or reordering members shifts their slots and breaks
/// those clients unless the Guid also changes.
/// </summary>
[ComVisibleAttribute(true)]
[Guid("62e3bbe3-0ca2-498c-8bf9-ce1acc6bc777")]
public interface IRibbonDXNet {
    /// <summary>
    /// Typed object, so COM clients pass and receive a VARIANT here rather than a specific color
    /// type.
    /// </summary>
    object BackColor { get; set; }
    object Culture { get; set; }
    bool Enabled { get; set; }
    object ForeColor { get; set; }
    int Handle { get; }
    string[] Images { get; }
    string ImagesDll { get; set; }
    bool IsMinimized { get; }
    string MessageBoxCaption { get; set; }
    string SelectedPage { get; set; }
    string Version { get; }
    bool Visible { get; set; }
    object Where { get; set; }
    void About();
    void AddBackStage(string title, int[] backColor, int opacity);
    void AddBarButtonGroup(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string imageFile, string alignment);
    void AddButton(string pageTitle, string pageGroupTitle, string buttonTitle, string imageFile, object tooltip);
    /// <summary>
    /// COM has no overloading, so the type library exporter publishes this overload as AddButton_2,
    /// which AddButton_2Doc pairs with. Unlike the first overload, it takes a buttonGroupTitle
    /// between the page group and the button, and its tooltip is a string rather than an object.
    /// </summary>
    void AddButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string buttonTitle, string imageFile, string tooltip);
    void AddButtonWithStyle(string pageTitle, string pageGroupTitle, string buttonTitle, string imageFile, object tooltip, string buttonStyle);
    void AddCalcEdit(string pageTitle, string pageGroupTitle, string calcEditTitle, string imageFile, int width);
    void AddColorPickEdit(string pageTitle, string pageGroupTitle, string colorPickEditTitle, string imageFile, int width);
    void AddColorGallery(string pageTitle, string pageGroupTitle, string galleryTitle);
    void AddComboBox(string pageTitle, string pageGroupTitle, string textBoxName, string[] items, string imageFile, int width, object tooltip, bool dropDownList);
    void AddFontGallery(string pageTitle, string pageGroupTitle, string galleryTitle);
    void AddQuickAccessToolbar(string[] buttonTitles, string[] imageFiles, string[] tooltips);
    void AddSplitButton(string pageTitle, string pageGroupTitle, string buttonTitle, string imageFile, string tooltip, string[] buttonTitles, string[] imageFiles);
    void AddSplitButtonOption(string pageTitle, string pageGroupTitle, string buttonTitle, string optionTitle, string imageFile);
    void AddPage(string pageTitle);
    /// <summary>
    /// dialogLauncher defaults to false and is exported as an optional parameter. The next
    /// overload, seen by COM as AddPageGroup_2, makes it required alongside minWidth.
    /// </summary>
    void AddPageGroup(string pageTitle, string pageGroupTitle, bool dialogLauncher = false);
    void AddPageGroup(string pageTitle, string pageGroupTitle, bool dialogLauncher, int minWidth);
    void AddTextEdit(string pageTitle, string pageGroupTitle, string textBoxName, string imageFile, int width, object tooltip);
    void AddSkinGallery(string pageTitle, string pageGroupTitle, string galleryTitle);
    void EnableButton(string pageTitle, string pageGroupTitle, string buttonTitle, bool enabled);
    void EnableGroupButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string buttonTitle, bool enabled);
    void EnableQATButton(string buttonTitle, bool enabled);
    string GetText(string pageTitle, string pageGroupTitle, string textBoxName);
    void PerformClick(string pageTitle, string pageGroupTitle, string buttonTitle);
    void RemoveButtonGroup(string pageTitle, string pageGroupTitle, string buttonGroupTitle);
    void RemoveButton(string pageTitle, string pageGroupTitle, string buttonTitle);
    void RemoveComboBox(string pageTitle, string pageGroupTitle, string comboBoxName);
    void RemoveGroupButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string buttonTitle);
    void RemovePage(string pageTitle);
    void RemovePageGroup(string pageTitle, string pageGroupTitle);
    void RemoveSplitButtonOption(string pageTitle, string pageGroupTitle, string buttonTitle, string optionTitle);
    void RemoveTextEdit(string pageTitle, string pageGroupTitle, string textBoxName);
    void Refresh();
    void SetText(string pageTitle, string pageGroupTitle, string textBoxName, string text);
    void ShowButton(string pageTitle, string pageGroupTitle, string buttonTitle, bool visible);
    void ShowButtonGroup(string pageTitle, string pageGroupTitle, string buttonGroupTitle, bool visible);
    void ShowComboBox(string pageTitle, string pageGroupTitle, string textBoxName, bool visible);
    void ShowGroupButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string buttonTitle, bool visible);
    void ShowPage(string pageTitle, bool visible);
    void ShowPageGroup(string pageTitle, string pageGroupTitle, bool visible);
    void ShowSplitButton(string pageTitle, string pageGroupTitle, string buttonTitle, bool visible);
    void ShowSplitButtonOption(string pageTitle, string pageGroupTitle, string buttonTitle, string optionTitle, bool visible);
    void ShowTextEdit(string pageTitle, string pageGroupTitle, string textBoxName, bool visible);
    /// <summary>
    /// Each of these returns a string; the names ending in _2Doc match the exported names of the
    /// second overloads.
    /// </summary>
    string CultureDoc();
    string ImagesDllDoc();
    string MessageBoxCaptionDoc();
    string SelectedPageDoc();
    string VersionDoc();
    string AboutDoc();
    string AddBackStageDoc();
    string AddBarButtonGroupDoc();
    string AddButtonDoc();
    string AddButton_2Doc();
    string AddButtonWithStyleDoc();
    string AddCalcEditDoc();
    string AddColorPickEditDoc();
    string AddColorGalleryDoc();
    string AddComboBoxDoc();
    string AddFontGalleryDoc();
    string AddQuickAccessToolbarDoc();
    string AddSplitButtonDoc();
    string AddSplitButtonOptionDoc();
    string AddPageDoc();
    string AddPageGroupDoc();
    string AddPageGroup_2Doc();
    string AddSkinGalleryDoc();
    string AddTextEditDoc();
    string EnableButtonDoc();
    string EnableGroupButtonDoc();
    string EnableQATButtonDoc();
    string GetTextDoc();
    string RemoveButtonGroupDoc();
    string RemoveButtonDoc();
    string RemoveComboBoxDoc();
    string RemoveGroupButtonDoc();
    string RemovePageGroupDoc();
    string RemovePageDoc();
    string RemoveSplitButtonOptionDoc();
    string RemoveTextEditDoc();
    string ShowComboBoxDoc();
    string ShowSplitButtonDoc();
    string ShowTextEditDoc();
    string RefreshDoc();
    string SetTextDoc();
    string SuperTooltipDoc();
    string ExpandCollapseChangedDoc();
    /// <summary>
    /// Arguments run top, left, height, width, not the left, top, width, height order of the
    /// WinForms Bounds constructor; Move repeats the same order.
    /// </summary>
    void EmbedIn(int parentHwnd, int top, int left, int height, int width);
    void Move(int top, int left, int height, int width);
    void Destroy();
    string Activate(string key);
    string Status();
    int DaysRemaining();
    string Licensee();
    bool IsLicensed();
    string MachineCode();
    /// <summary>
    /// Although this is a property, its position here among the methods fixes its slots in the dual
    /// layout, so moving it up beside the other properties would change that layout.
    /// </summary>
    string RegisteredDll { get; }
    string RegisteredDllDoc();
    string RegisterFolder { get; }
    string RegisterFolderDoc();
    string BackColorDoc();
    string EnabledDoc();
    string ForeColorDoc();
    string HandleDoc();
    string ImagesDoc();
    string IsMinimizedDoc();
    string VisibleDoc();
    string WhereDoc();
    string PerformClickDoc();
    string ShowButtonDoc();
    string ShowButtonGroupDoc();
    string ShowGroupButtonDoc();
    string ShowPageDoc();
    string ShowPageGroupDoc();
    string ShowSplitButtonOptionDoc();
    string EmbedInDoc();
    string MoveDoc();
    string DestroyDoc();
    string ActivateDoc();
    string StatusDoc();
    string DaysRemainingDoc();
    string LicenseeDoc();
    string IsLicensedDoc();
    string MachineCodeDoc();
    string ButtonItemClickDoc();
    string ValueChangedDoc();
    string RibbonClickDoc();
    string ValidatingDoc();
    string LeaveDoc();
    string SelectedIndexChangedDoc();
}
/// <summary>
/// Declared IDispatch-only, so handlers are reached through Invoke by DispId. Clients match on
/// these numbers, not on declaration order, and renumbering an event disconnects existing handlers.
/// </summary>
[Guid("826811f6-b6cd-4245-a73b-df9683f3f469")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComVisibleAttribute(true)]
public interface IRibbonDXNetEvents {
    [DispId(91)]
    void ButtonItemClick(string buttonName);
    [DispId(92)]
    void ValueChanged(string objectName, object value);
    /// <summary>
    /// The two int arrays reach COM clients as SAFEARRAYs, so script sinks receive array variants
    /// rather than typed arrays.
    /// </summary>
    [DispId(93)]
    void ExpandCollapseChanged(bool isCollapsed, int[] oldSize, int[] newSize);
    [DispId(94)]
    void RibbonClick(bool isMinimized);
    [DispId(96)]
    void Validating(string objectName, object value);
    [DispId(97)]
    void Leave(string objectName, object value);
    /// <summary>
    /// Passes both the new index and its value, so a handler does not need to look the value up
    /// itself.
    /// </summary>
    [DispId(98)]
    void SelectedIndexChanged(string objectName, int index, object value);
}
#endregion
