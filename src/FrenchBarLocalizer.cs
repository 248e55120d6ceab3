/*
 * Supplies French text for the DevExpress bar and ribbon interface by overriding the localizer
 * that the bar library asks for captions, hints and menu labels. GetLocalizedString maps each
 * listed BarString identifier to a fixed French literal. Every other identifier goes back to the
 * base localizer, so entries not listed keep the library's default text. The class holds no state,
 * so one instance can answer any number of lookups in any order.
 */
using DevExpress.XtraBars.Localization;

namespace WELROFEN.RibbonDXNet
{
    /// <summary>
    /// ComVisible(false) keeps the type out of COM type libraries, and ClassInterfaceType.None
    /// stops an automatic class interface from being generated for COM clients.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FrenchBarLocalizer : DevExpress.XtraBars.Localization.BarLocalizer
    {
        /// <summary>
        /// Reports the language as a fixed name; nothing in this class reads it back.
        /// </summary>
        public override string Language { get { return "French"; } }

        /// <summary>
        /// A single switch resolves the identifier, and each case returns a literal straight away
        /// with no formatting applied here. For example, BarString.Cancel yields "Annuler", while
        /// an identifier with no case reaches the default branch and receives the base localizer's
        /// string.
        /// </summary>
        public override string GetLocalizedString(BarString id)
        {
            switch (id)
            {
                case BarString.BarManagerMenuCaption: return "Ajouter ou supprimer des boutons";
                case BarString.CollapsePanelCategoryOption: return "(Tous les éléments)";
                case BarString.CollapsePanelEmptyCaption: return "(Eléments non attribués)";
                case BarString.Cancel: return "Annuler";
                case BarString.CancelClosingCaption: return "Fermer";
                // The key combination in parentheses is display text only; this method binds no
                // key.
                case BarString.CollapseRibbon: return "Minimiser le Ruban (Ctrl+F1)";
                case BarString.CollapseRibbonKeyHintArgs: return "Replier le Ruban et ne montrer que le noms des onglets du Ruban";
                case BarString.CollapseRibbonKeyHintText: return "Auto";
                case BarString.CustomizeCaption: return "Personnaliser...";
                // The ampersand marks the following letter as the access key, which is shown
                // underlined. In "A&ccès" that letter is the first c. A literal ampersand in any
                // of these texts would have to be written twice.
                case BarString.CustomizeQuickAccessToolbarTab: return "Personnaliser la Barre d'A&ccès Rapide...";
                case BarString.CustomizeRibbonTab: return "Personnaliser le &Ruban...";
                case BarString.CustomizeRibbonTabName: return "Personnaliser la Barre d'Accès Rapide";
                case BarString.CustomizeToolbarTabName: return "Personnaliser la Barre d'Outils";
                case BarString.CustomizingWindowCaption: return "Personnalisation";
                case BarString.DropDownRibbonKeyHintArgs: return "Déplier le Ruban (Ctrl+F1)";
                case BarString.DropDownRibbonKeyHintText: return "Déplier le Ruban et le laisser déplié";
                case BarString.HelpButtonHint: return "Aide";
                case BarString.MaximizeMdiChildButtonHint: return "Maximiser";
                case BarString.MdiChildrenFadeOptionDisable: return "Disparition progressive";
                case BarString.MdiChildrenFadeOptionNone: return "Aucune";
                case BarString.MdiChildrenFadeOptionRandom: return "Aléatoire";
                case BarString.MdiChildrenFadeOptionSlide: return "Glissée";
                // The parentheses belong to the returned text, so the system option is listed as
                // "(défaut)".
                case BarString.MdiChildrenFadeOptionSystem: return "(défaut)";
                case BarString.MdiChildrenFadeOptionUnfold: return "Dépliée";
                case BarString.MinimizeMdiChildButtonHint: return "Minimiser";
                case BarString.MoreCommandsQABButton: return "Plus de Co&mmandes...";
                case BarString.NavBarLocalizedString: return "Menu principal";
                case BarString.NavigationPaneLocalizedString: return "Barre de Status";
                // The escaped quotation marks become part of the returned string, so the default
                // toolbar name is displayed wrapped in double quotes.
                case BarString.NewBarName: return "\"Nouvelle Barre d'Outils\"";
                // "{0}" is a composite-format placeholder left for the caller. Formatting with 2
                // gives "Personnalisé 2".
                case BarString.NewMultiColumnBarName: return "Personnalisé {0}";
                case BarString.NewRibbonTabName: return "Outils";
                case BarString.NoLocalizedString: return "";
                case BarString.PopupMenuDesignerText: return "Editeur de Menu Popup";
                case BarString.RenameBar: return "\"Renommer la Barre d'Outils\"";
                // The toolbar name is meant to fill "{0}" between the single quotes. Formatting
                // with "Standard" gives a question ending in 'Standard'.
                case BarString.RestoreBarQuery: return "Etes-vous sûr de vouloir annuler les modifications de la Barre d'Outils '{0}'";
                case BarString.RestoreBarText: return "Personnaliser";
                case BarString.RestoreBarTitle: return "Restaurer la Barre d'Outils";
                case BarString.RestoreButtonHint: return "Restaurer";
                case BarString.SearchCommandsRibbonPageLabel: return "(Toutes les Pages)";
                case BarString.RibbonCustomizationEmptyTabName: return "Aucun nom";
                case BarString.RibbonCustomizationTabButtonAddToCustomizationText: return "Ajouter";
                case BarString.RibbonCustomizationTabButtonMoveDownCustomizationText: return "Descendre";
                case BarString.RibbonCustomizationTabButtonExportAllCustomizationText: return "Exporter toutes les personnalisations";
                case BarString.RibbonCustomizationTabButtonImportCustomizationText: return "Importer un fichier de personnalisations";
                case BarString.RibbonCustomizationTabButtonNewCategoryCustomizationText: return "Nouvelle Catégorie";
                // The category button and the category item return the same label, and the group
                // and tab pairs below do the same, so both entries read identically.
                case BarString.RibbonCustomizationTabButtonNewCategoryItemCustomizationText: return "Nouvelle Catégorie";
                case BarString.RibbonCustomizationTabButtonNewGroupCustomizationText: return "Nouveau Groupe";
                case BarString.RibbonCustomizationTabButtonNewGroupItemCustomizationText: return "Nouveau Groupe";
                case BarString.RibbonCustomizationTabButtonNewTabCustomizationText: return "Nouvel Onglet";
                case BarString.RibbonCustomizationTabButtonNewTabItemCustomizationText: return "Nouvel Onglet";
                case BarString.ShowCommandsFromCategoryText: return "Toutes les Commandes";
                case BarString.ShowCommandsFromCategoryTabs: return "Tous les Onglets";
                case BarString.RibbonCustomizationTabButtonRemoveFromCustomizationText: return "Supprimer";
                case BarString.RibbonCustomizationTabButtonRenameCustomizationText: return "Renommer";
                case BarString.RibbonCustomizationTabButtonResetTabOnlyCustomizationText: return "Restaurer seulement l'Onglet sélectionné";
                case BarString.RibbonCustomizationTabButtonResetCustomizationsText: return "Restaurer toutes les personnalisations";
                case BarString.RibbonCustomizationTabButtonResetCustomizationText: return "Personnalisation";
                case BarString.RibbonCustomizationTabButtonMoveUpCustomizationText: return "Remonter";
                case BarString.CollapsePanelCategoryOptionEx: return "Tous les Groupes";
                case BarString.CollapsePanelEmptyCaptionEx: return "Aucun";
                // Each of these menu entries carries its own access key, for example P, A, n and
                // r, taken from the letter after the ampersand.
                case BarString.QuickAccessToolbarPlaceEnuAboveRibbonItem: return "&Placer la Barre d'Accès Rapide au-dessus du Ruban";
                case BarString.QuickAccessToolbarPlaceEnAddItem: return "&Ajouter à la Barre d'Accès Rapide";
                case BarString.QuickAccessToolbarPlaceEnuBelowRibbonItem: return "&Placer la Barre d'Accès Rapide sous le Ruban";
                case BarString.QuickAccessToolbarPlaceEnuMinimizeRibbonItem: return "Mi&nimiser le Ruban";
                case BarString.QuickAccessToolbarPlaceEnuRemoveItem: return "Supp&rimer de la Barre d'Accès Rapide";
                case BarString.SearchCommandsRibbonPageLabelEx: return "(Pages non attribuées)";
                case BarString.ShowBalloonsToolbar: return "Montrer les bulles sur les Barre d'Outils";
                case BarString.ShowShortcutsToolbar: return "Montrer les touches accélératrices dans les bulles";
                case BarString.SkinsBonusGallery: return "Skins Bonus";
                case BarString.SkinsCustomGallery: return "Skins Personalisées";
                case BarString.SkinsGeneralGallery: return "Skins Standard";
                case BarString.SkinsOfficeGallery: return "Skins Office";
                case BarString.SkinsVisualStudioGallery: return "Skins Thème";
                case BarString.ToolbarName: return "Nom de la Barre d'Outils:";
                // Any identifier without a case falls through here, so identifiers added to the
                // enumeration still get the base localizer's text.
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
