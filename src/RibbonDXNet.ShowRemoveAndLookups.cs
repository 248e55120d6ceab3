/*
 * Finds ribbon pages, page groups, buttons, button groups, edit items and split-button options by
 * title on ribbonControl1, then removes them, shows or hides them, or sets their text. Most public
 * methods first call LicenseGuard.Ensure and pass the titles through Extensions.AV2ANSI with
 * CalledFromAPL. They then walk from page to page group to the target item through the private
 * lookups. Many of these lookups store what they find in the page, group, button, buttonGroup and
 * pmenu fields, so those fields hold the last lookup's results and each call overwrites them.
 * Pages match on Name via NormalizeName, groups on Text, and buttons on link caption, all trimmed
 * and lowercased; edit items match on exact caption. The rest builds the font color gallery and
 * button lazily and loads images.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using WELROFEN.Licensing;

namespace WELROFEN.RibbonDXNet
{
	public partial class RibbonDXNet : EmbeddableUserControl, IRibbonDXNet, IProvideClassInfo
	{
		/// <summary>
		/// Removes every link in the named button group whose caption matches buttonTitle after
		/// trimming and lowercasing, so duplicate captions are all removed. The string overload of
		/// GetButtonGroupByName converts the titles and updates the page, group and buttonGroup
		/// fields.
		/// </summary>
		public void RemoveGroupButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string buttonTitle)
		{
			LicenseGuard.Ensure();
			BarButtonGroup buttonGroupByName = GetButtonGroupByName(pageTitle, pageGroupTitle, buttonGroupTitle);
			if (buttonGroupByName != null)
			{
				for (int i = 0; i < buttonGroupByName.ItemLinks.Count; i++)
				{
					if (buttonGroupByName.ItemLinks[i] is BarButtonItemLink && buttonGroupByName.ItemLinks[i].Caption.Trim().ToLower() == buttonTitle.Trim().ToLower())
					{
						// Decrementing i after RemoveAt makes the next pass re-test the same
						// index, which now holds the following link; without it that link would be
						// skipped. With links [A, X, X], removing index 1 sets i to 0, the loop
						// raises it to 1, and the second X is checked and removed too.
						buttonGroupByName.ItemLinks.RemoveAt(i--);
					}
				}
			}
		}

		/// <summary>
		/// The title reaches GetPageByName without AV2ANSI conversion here, and a missing page is
		/// ignored without error.
		/// </summary>
		public void RemovePage(string pageTitle)
		{
			LicenseGuard.Ensure();
			RibbonPage pageByName = GetPageByName(pageTitle);
			if (pageByName != null)
			{
				ribbonControl1.Pages.Remove(pageByName);
			}
		}

		/// <summary>
		/// Both lookups must succeed before anything is removed, and none of the shared fields are
		/// changed.
		/// </summary>
		public void RemovePageGroup(string pageTitle, string pageGroupTitle)
		{
			LicenseGuard.Ensure();
			RibbonPage pageByName = GetPageByName(pageTitle);
			if (pageByName != null)
			{
				RibbonPageGroup pageGroupByName = GetPageGroupByName(pageByName, pageGroupTitle);
				if (pageGroupByName != null)
				{
					pageByName.Groups.Remove(pageGroupByName);
				}
			}
		}

		/// <summary>
		/// Removes the first popup menu option whose item Name is the button's Name, an underscore
		/// and NormalizeName of optionTitle. A button named btnExport therefore needs an option
		/// item named btnExport_ followed by that normalized text.
		/// </summary>
		public void RemoveSplitButtonOption(string pageTitle, string pageGroupTitle, string buttonTitle, string optionTitle)
		{
			LicenseGuard.Ensure();
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			buttonTitle = Extensions.AV2ANSI(buttonTitle, CalledFromAPL);
			optionTitle = Extensions.AV2ANSI(optionTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					button = GetButtonByName(page, group, buttonTitle);
					if (button != null)
					{
						// The button's DropDownControl must be a PopupMenu whose links are all
						// BarButtonItemLink objects, or these casts throw.
						pmenu = (PopupMenu)button.DropDownControl;
						BarButtonItemLink barButtonItemLink = null;
						foreach (object itemLink in pmenu.ItemLinks)
						{
							barButtonItemLink = (BarButtonItemLink)itemLink;
							if (barButtonItemLink.Item.Name == button.Name + "_" + Extensions.NormalizeName(optionTitle))
							{
								pmenu.ItemLinks.Remove(barButtonItemLink);
								// Breaking right after Remove stops the foreach from advancing
								// over a collection it has just changed, which would throw.
								break;
							}
						}
						button.DropDownControl = pmenu;
					}
				}
			}
		}

		/// <summary>
		/// Removes only the first edit-item link whose Caption equals the title exactly, case
		/// included. itemName keeps the title as received, so the converted textBoxTitle plays no
		/// part in the match.
		/// </summary>
		public void RemoveTextEdit(string pageTitle, string pageGroupTitle, string textBoxTitle)
		{
			LicenseGuard.Ensure();
			string itemName = textBoxTitle;
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			textBoxTitle = Extensions.AV2ANSI(textBoxTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					foreach (BarItemLink itemLink in group.ItemLinks)
					{
						if (itemLink is BarEditItemLink && ((BarEditItemLink)itemLink).Item.Caption == itemName)
						{
							group.ItemLinks.Remove(itemLink);
							// As in RemoveSplitButtonOption, the break is required because
							// continuing the foreach after Remove would enumerate a changed
							// collection.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Assigns text as the EditValue of every edit item in the group whose caption matches.
		/// There is no break, so duplicates all receive the value.
		/// </summary>
		public void SetText(string pageTitle, string pageGroupTitle, string textBoxTitle, string text)
		{
			LicenseGuard.Ensure();
			// itemName keeps the title as received. The caption comparison below uses it rather than
			// the converted textBoxTitle.
			string itemName = textBoxTitle;
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			textBoxTitle = Extensions.AV2ANSI(textBoxTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					foreach (BarItemLink itemLink in group.ItemLinks)
					{
						if (itemLink is BarEditItemLink)
						{
							BarEditItem item = ((BarEditItemLink)itemLink).Item;
							if (item.Caption == itemName)
							{
								item.EditValue = text;
							}
						}
					}
				}
			}
		}

		public void ShowKeyTips()
		{
		}

		/// <summary>
		/// Goes through the string overload of GetButtonByName, which converts the titles itself.
		/// Visibility is set on the item, not on a single link.
		/// </summary>
		public void ShowButton(string pageTitle, string pageGroupTitle, string buttonTitle, bool visible)
		{
			LicenseGuard.Ensure();
			button = GetButtonByName(pageTitle, pageGroupTitle, buttonTitle);
			if (button != null)
			{
				button.Visibility = (visible ? BarItemVisibility.Always : BarItemVisibility.Never);
			}
		}

		/// <summary>
		/// Sets Visibility on the BarButtonGroup item found in the group. The titles go to the
		/// lookups as received, without AV2ANSI.
		/// </summary>
		public void ShowButtonGroup(string pageTitle, string pageGroupTitle, string buttonGroupTitle, bool visible)
		{
			LicenseGuard.Ensure();
			RibbonPage pageByName = GetPageByName(pageTitle);
			if (pageByName != null)
			{
				RibbonPageGroup pageGroupByName = GetPageGroupByName(pageByName, pageGroupTitle);
				if (pageGroupByName != null)
				{
					buttonGroup = GetButtonGroupByName(pageByName, pageGroupByName, buttonGroupTitle);
					if (buttonGroup != null)
					{
						buttonGroup.Visibility = (visible ? BarItemVisibility.Always : BarItemVisibility.Never);
					}
				}
			}
		}

		/// <summary>
		/// Matches any BarEditItemLink, not only combo boxes, on the exact caption of the title as
		/// received, and stops at the first match.
		/// </summary>
		public void ShowComboBox(string pageTitle, string pageGroupTitle, string comboBoxTitle, bool visible)
		{
			LicenseGuard.Ensure();
			string itemName = comboBoxTitle;
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			comboBoxTitle = Extensions.AV2ANSI(comboBoxTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					foreach (BarItemLink itemLink in group.ItemLinks)
					{
						if (itemLink is BarEditItemLink)
						{
							BarEditItem item = ((BarEditItemLink)itemLink).Item;
							if (item.Caption == itemName)
							{
								item.Visibility = (visible ? BarItemVisibility.Always : BarItemVisibility.Never);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike RemoveGroupButton, this sets the Visible flag on each matching link and leaves
		/// the item's Visibility alone. There is no break, so every match in the group changes.
		/// </summary>
		public void ShowGroupButton(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string buttonTitle, bool visible)
		{
			LicenseGuard.Ensure();
			BarButtonGroup buttonGroupByName = GetButtonGroupByName(pageTitle, pageGroupTitle, buttonGroupTitle);
			if (buttonGroupByName != null)
			{
				for (int i = 0; i < buttonGroupByName.ItemLinks.Count; i++)
				{
					if (buttonGroupByName.ItemLinks[i] is BarButtonItemLink && buttonGroupByName.ItemLinks[i].Caption.Trim().ToLower() == buttonTitle.Trim().ToLower())
					{
						buttonGroupByName.ItemLinks[i].Visible = visible;
					}
				}
			}
		}

		/// <summary>
		/// After the visibility change, SelectedPage is assigned the title whether visible is true
		/// or false.
		/// </summary>
		public void ShowPage(string pageTitle, bool visible)
		{
			LicenseGuard.Ensure();
			RibbonPage pageByName = GetPageByName(pageTitle);
			if (pageByName != null)
			{
				pageByName.Visible = visible;
				SelectedPage = pageTitle;
			}
		}

		public void ShowPageGroup(string pageTitle, string pageGroupTitle, bool visible)
		{
			LicenseGuard.Ensure();
			RibbonPage pageByName = GetPageByName(pageTitle);
			if (pageByName != null)
			{
				RibbonPageGroup pageGroupByName = GetPageGroupByName(pageByName, pageGroupTitle);
				if (pageGroupByName != null)
				{
					pageGroupByName.Visible = visible;
				}
			}
		}

		/// <summary>
		/// Uses the same lookup as ShowButton, written out inline; on success the page, group and
		/// button fields hold what was found.
		/// </summary>
		public void ShowSplitButton(string pageTitle, string pageGroupTitle, string buttonTitle, bool visible)
		{
			LicenseGuard.Ensure();
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			buttonTitle = Extensions.AV2ANSI(buttonTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					button = GetButtonByName(page, group, buttonTitle);
					if (button != null)
					{
						button.Visibility = (visible ? BarItemVisibility.Always : BarItemVisibility.Never);
					}
				}
			}
		}

		/// <summary>
		/// Follows the same option-name rule and PopupMenu requirement as RemoveSplitButtonOption.
		/// It sets only the matching link's Visible flag and stops at the first match.
		/// </summary>
		public void ShowSplitButtonOption(string pageTitle, string pageGroupTitle, string buttonTitle, string optionTitle, bool visible)
		{
			LicenseGuard.Ensure();
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			buttonTitle = Extensions.AV2ANSI(buttonTitle, CalledFromAPL);
			optionTitle = Extensions.AV2ANSI(optionTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					button = GetButtonByName(page, group, buttonTitle);
					if (button != null)
					{
						pmenu = (PopupMenu)button.DropDownControl;
						BarButtonItemLink barButtonItemLink = null;
						foreach (object itemLink in pmenu.ItemLinks)
						{
							barButtonItemLink = (BarButtonItemLink)itemLink;
							if (barButtonItemLink.Item.Name == button.Name + "_" + Extensions.NormalizeName(optionTitle))
							{
								barButtonItemLink.Visible = visible;
								break;
							}
						}
						button.DropDownControl = pmenu;
					}
				}
			}
		}

		/// <summary>
		/// Behaves like ShowComboBox: it acts on the first BarEditItemLink whose caption exactly
		/// equals the title as received.
		/// </summary>
		public void ShowTextEdit(string pageTitle, string pageGroupTitle, string textBoxTitle, bool visible)
		{
			LicenseGuard.Ensure();
			string itemName = textBoxTitle;
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			textBoxTitle = Extensions.AV2ANSI(textBoxTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					foreach (BarItemLink itemLink in group.ItemLinks)
					{
						if (itemLink is BarEditItemLink)
						{
							BarEditItem item = ((BarEditItemLink)itemLink).Item;
							if (item.Caption == itemName)
							{
								item.Visibility = (visible ? BarItemVisibility.Always : BarItemVisibility.Never);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Decodes the text into a MemoryStream over the same bytes and loads an Image with
		/// embedded color management. Invalid base64 throws FormatException from
		/// Convert.FromBase64String. The stream is left open, which an Image read from a stream
		/// needs.
		/// </summary>
		public Image Base64ToImage(string base64String)
		{
			byte[] bytes = Convert.FromBase64String(base64String);
			MemoryStream memoryStream = new MemoryStream(bytes, 0, bytes.Length);
			memoryStream.Write(bytes, 0, bytes.Length);
			return Image.FromStream(memoryStream, true);
		}

		/// <summary>
		/// Builds the font color gallery dropdown once; the null check makes later calls do
		/// nothing. It must run before CreateiFontColor, which stores gddFontColor as its
		/// DropDownControl and would store null otherwise.
		/// </summary>
		private void CreategddFontColor()
		{
			if (gddFontColor == null)
			{
				GalleryItemGroup webColorsGroup = new GalleryItemGroup();
				GalleryItemGroup systemColorsGroup = new GalleryItemGroup();
				gddFontColor = new GalleryDropDown();
				// The normal, hovered and pressed caption states all get the same small Tahoma
				// font and centered alignment, so captions keep one look in every state.
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Hovered.Font = new Font("Tahoma", 6.75f);
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Hovered.Options.UseFont = true;
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Hovered.TextOptions.HAlignment = HorzAlignment.Center;
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Normal.Font = new Font("Tahoma", 6.75f);
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = HorzAlignment.Center;
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Pressed.Font = new Font("Tahoma", 6.75f);
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Pressed.Options.UseFont = true;
				gddFontColor.Gallery.Appearance.ItemCaptionAppearance.Pressed.TextOptions.HAlignment = HorzAlignment.Center;
				gddFontColor.Gallery.FilterCaption = "All Colors";
				gddFontColor.Gallery.FixedImageSize = false;
				webColorsGroup.Caption = "Web Colors";
				systemColorsGroup.Caption = "System Colors";
				// Both groups are added here with their captions but without any items.
				gddFontColor.Gallery.Groups.AddRange(new GalleryItemGroup[2] { webColorsGroup, systemColorsGroup });
				gddFontColor.Gallery.ImageSize = new Size(48, 16);
				gddFontColor.Gallery.ItemImageLocation = Locations.Top;
				gddFontColor.Gallery.RowCount = 5;
				gddFontColor.Gallery.ShowItemText = true;
				gddFontColor.Gallery.SizeMode = GallerySizeMode.Both;
				gddFontColor.Name = "gddFontColor";
				gddFontColor.Ribbon = ribbonControl1;
				// The click, custom image drawing and popup handlers are attached only inside the
				// null guard, so repeated calls never subscribe them twice.
				gddFontColor.GalleryItemClick += gddFontColor_Gallery_ItemClick;
				gddFontColor.GalleryCustomDrawItemImage += gddFontColor_Gallery_CustomDrawItemImage;
				gddFontColor.Popup += gddFontColor_Popup;
			}
		}

		/// <summary>
		/// Creates the font color dropdown button once and registers it in ribbonControl1.Items; no
		/// link to it is placed on a page here.
		/// </summary>
		private void CreateiFontColor()
		{
			if (iFontColor == null)
			{
				iFontColor = new BarButtonItem();
				iFontColor.ButtonStyle = BarButtonStyle.DropDown;
				iFontColor.Caption = "Font C&olor";
				iFontColor.CategoryGuid = new Guid("d3052f28-4b3e-4bae-b581-b3bb1c432258");
				iFontColor.Description = "Formats the selected text with the color you click.";
				iFontColor.DropDownControl = gddFontColor;
				iFontColor.Hint = "Font Color";
				iFontColor.Id = 30;
				iFontColor.ImageIndex = 5;
				iFontColor.Name = "iFontColor";
				iFontColor.ItemClick += iFontColor_ItemClick;
				ribbonControl1.Items.Add(iFontColor);
			}
		}

		/// <summary>
		/// Converts the three titles, then walks page, page group and button, storing each result
		/// in the page, group and button fields. On a missing page, page becomes null and group
		/// keeps its earlier value; either miss returns null.
		/// </summary>
		private BarButtonItem GetButtonByName(string pageTitle, string pageGroupTitle, string buttonTitle)
		{
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			buttonTitle = Extensions.AV2ANSI(buttonTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					button = GetButtonByName(page, group, buttonTitle);
					return button;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the item of the first BarButtonItemLink in the group whose trimmed caption
		/// matches case-insensitively, so " Save " and "SAVE" match. Other link kinds, such as
		/// button groups, are skipped.
		/// </summary>
		private BarButtonItem GetButtonByName(RibbonPage page, RibbonPageGroup group, string buttonTitle)
		{
			foreach (BarItemLink itemLink in group.ItemLinks)
			{
				if (itemLink is BarButtonItemLink && itemLink.Caption.Trim().ToLower() == buttonTitle.Trim().ToLower())
				{
					return ((BarButtonItemLink)itemLink).Item;
				}
			}
			return null;
		}

		/// <summary>
		/// Works like the string GetButtonByName overload, but fills page, group and buttonGroup
		/// instead.
		/// </summary>
		private BarButtonGroup GetButtonGroupByName(string pageTitle, string pageGroupTitle, string buttonGroupTitle)
		{
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			buttonGroupTitle = Extensions.AV2ANSI(buttonGroupTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					buttonGroup = GetButtonGroupByName(page, group, buttonGroupTitle);
					return buttonGroup;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first button group link whose trimmed caption matches case-insensitively.
		/// </summary>
		private BarButtonGroup GetButtonGroupByName(RibbonPage page, RibbonPageGroup group, string buttonGroupTitle)
		{
			foreach (BarItemLink itemLink in group.ItemLinks)
			{
				if (itemLink.Item is BarButtonGroup && itemLink.Caption.Trim().ToLower() == buttonGroupTitle.Trim().ToLower())
				{
					return (BarButtonGroup)itemLink.Item;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs a three-level lookup: page, page group, button group, then a button inside that
		/// button group. It fills page, group, buttonGroup and button as it goes.
		/// </summary>
		private BarButtonItem GetGroupButtonByName(string pageTitle, string pageGroupTitle, string buttonGroupTitle, string buttonTitle)
		{
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			buttonGroupTitle = Extensions.AV2ANSI(buttonGroupTitle, CalledFromAPL);
			buttonTitle = Extensions.AV2ANSI(buttonTitle, CalledFromAPL);
			page = GetPageByName(pageTitle);
			if (page != null)
			{
				group = GetPageGroupByName(page, pageGroupTitle);
				if (group != null)
				{
					buttonGroup = GetButtonGroupByName(page, group, buttonGroupTitle);
					if (buttonGroup != null)
					{
						button = GetGroupButtonByName(page, group, buttonGroup, buttonTitle);
						return button;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Searches the links inside the button group, not the page group's own links.
		/// </summary>
		private BarButtonItem GetGroupButtonByName(RibbonPage page, RibbonPageGroup group, BarButtonGroup buttonGroup, string buttonTitle)
		{
			foreach (object itemLink in buttonGroup.ItemLinks)
			{
				if (itemLink is BarButtonItemLink && ((BarButtonItemLink)itemLink).Caption.Trim().ToLower() == buttonTitle.Trim().ToLower())
				{
					return ((BarButtonItemLink)itemLink).Item;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the folder that holds the running assembly's file.
		/// </summary>
		private string GetCurrentAssemblyPath()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}

		/// <summary>
		/// Returns the image from the manifest resource named imageFileName in the ImagesDll
		/// assembly beside currentAssemblyPath. It falls back to the built-in base64 image when
		/// that file is absent or the resource cannot be read. The fallback is decoded on every
		/// call, even when it is not used.
		/// </summary>
		private Image GetImage(string imageFileName)
		{
			string base64String = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAABGdBTUEAAK/INwWK6QAAABl0RVh0U29mdHdhcmUAQWRvYmUgSW1hZ2VSZWFkeXHJZTwAAAKJSURBVDhPZZNdSFNxGMafM225zablKj/XDG82K6hAIfAivPGupKRAtAuJNE4liUWtRKguulC868MuuppNSY3SchBEUWnNdLo5NBSd5szMm66C7by9/6NnbfMPB87X73ne5zn/AyStP5fKHOvVh10rlY5wqMJOs8eLaKqkYNl3KMc1XLTLkfx+7JqqivXrtUfcPysdyvdiEwVsOpq0SjSeL9FonkQj1jT6sN9CnmyTuxvQJwgJ+FfVAd98qSU6XShRcB/IXwDy5YO+5YG+5oCGs0Ef94CGdhuUnvRtvtZ4kdVTdvdCSVZ02gb63dlGy7flBHiE4dlrDfTjUQe9s4D6zXrlQQpc6hThE0WOpYpCZcYmqbC2Fm/J5GVnDdbuhx52kCcT9ESSlBuAA4vlBX0zdoM69lJjDSmRSExk/qZMs9cbYtfimb++ht5kgHqMOmqV0Ie5Y7lrU1xYwAqa4MwLlxNFNDoGs/uAmWOkS+SUsIrgUUvEvwmPcWHeXM4rs0g0GnMmPledN+GXO0C9RlAz8Bdj9oyIjxvXYJF5Lm5sTSXYLNMgOwu4P50jGEBXhMCwzbAmvvMoO39Jhtk5fpLJJlmFn7P7szRQPTjC2yz0fc5N3QJrmScvJHYyflVW3TtTQGfAJXabcHAwU6d82gsK3W9RJ9bgIc48yI2Pnf8vErjTQq7toEZAKROfUaynRvQMmHXKe94kc/ecamECfs3wK878gsf21tWQv9Wpjt4uQTmNzY0kBMS2bNdjwm1E1LOTt2sS3GvaKK2LndsYPgv4ipP/hyq+0ZQC911+oYtdRFkqyIUJ8HEq6CKPfRJwb4Hj/6xyznVOB1edhJVagKo3jjCDrlItcxzwD6Vn8syj+Cl5AAAAAElFTkSuQmCC";
			Image image = Base64ToImage(base64String);
			string imagesPath = Path.Combine(currentAssemblyPath, ImagesDll);
			Assembly assembly = File.Exists(imagesPath) ? Assembly.LoadFile(imagesPath) : null;
			if (assembly == null)
			{
				return image;
			}
			using Stream stream = assembly.GetManifestResourceStream(imageFileName);
			try
			{
				// A copy is returned: an image read from a stream needs that stream kept open.
				using Image loaded = Image.FromStream(stream);
				return new Bitmap(loaded);
			}
			catch (ArgumentException)
			{
				return image;
			}
		}

		/// <summary>
		/// Matches on the page's Name, not its caption, comparing it with NormalizeName of the
		/// title after trimming and lowercasing both sides. No AV2ANSI conversion happens here;
		/// callers that need it convert first. Returns null when nothing matches, including when
		/// the ribbon has no pages.
		/// </summary>
		public RibbonPage GetPageByName(string pageTitle)
		{
			foreach (RibbonPage page in ribbonControl1.Pages)
			{
				if (page.Name.Trim().ToLower() == Extensions.NormalizeName(pageTitle).Trim().ToLower())
				{
					return page;
				}
			}
			return null;
		}

		/// <summary>
		/// Compares the group's Text after trimming and lowercasing; when several groups share a
		/// caption, the first one wins.
		/// </summary>
		private RibbonPageGroup GetPageGroupByName(RibbonPage page, string pageGroupTitle)
		{
			foreach (RibbonPageGroup group in page.Groups)
			{
				if (group.Text.Trim().ToLower() == pageGroupTitle.Trim().ToLower())
				{
					return group;
				}
			}
			return null;
		}

		/// <summary>
		/// Converts both titles, then runs the same group search as the RibbonPage overload,
		/// without touching the page or group fields.
		/// </summary>
		private RibbonPageGroup GetPageGroupByName(string pageTitle, string pageGroupTitle)
		{
			pageTitle = Extensions.AV2ANSI(pageTitle, CalledFromAPL);
			pageGroupTitle = Extensions.AV2ANSI(pageGroupTitle, CalledFromAPL);
			RibbonPage pageByName = GetPageByName(pageTitle);
			if (pageByName == null)
			{
				return null;
			}
			foreach (RibbonPageGroup group in pageByName.Groups)
			{
				if (group.Text.Trim().ToLower() == pageGroupTitle.Trim().ToLower())
				{
					return group;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches only the quick access toolbar links in ribbonControl1.Toolbar, not the pages,
		/// using the same trimmed case-insensitive caption match.
		/// </summary>
		private BarButtonItem GetQATButtonByName(string buttonTitle)
		{
			foreach (object itemLink in ribbonControl1.Toolbar.ItemLinks)
			{
				if (itemLink is BarButtonItemLink && ((BarButtonItemLink)itemLink).Caption.Trim().ToLower() == buttonTitle.Trim().ToLower())
				{
					return ((BarButtonItemLink)itemLink).Item;
				}
			}
			return null;
		}

		/// <summary>
		/// Maps a style name to RibbonItemStyles: " Large " gives Large, while an unknown word such
		/// as "small" falls back to Default. A null argument throws on Trim.
		/// </summary>
		private RibbonItemStyles GetRibbonItemStyle(string buttonStyle)
		{
			return buttonStyle.Trim().ToLower() switch
			{
				"large" => RibbonItemStyles.Large, 
				"smallwithouttext" => RibbonItemStyles.SmallWithoutText, 
				"smallwithtext" => RibbonItemStyles.SmallWithText, 
				_ => RibbonItemStyles.Default, 
			};
		}
	}
}
