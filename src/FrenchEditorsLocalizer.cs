/*
 * Supplies French text for the DevExpress editors' built-in strings by overriding their Localizer.
 * GetLocalizedString maps each StringId it knows to a fixed French string through a single switch.
 * Every other id goes to the base Localizer, so an id with no case here keeps the library's
 * default text. Language reports the fixed name "French". The class keeps no state, so the same id
 * always yields the same string.
 */
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Controls;

namespace WELROFEN.RibbonDXNet
{
	/// <summary>
	/// Hidden from COM and given no class interface, so COM clients of this assembly never see the
	/// type.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None),
	ComVisible(false)]
public class FrenchEditorsLocalizer : Localizer
    {
	/// <summary>
	/// A fixed name for this localizer; nothing in this class reads the current thread culture.
	/// </summary>
	public override string Language
	{
	    get
	    {
		return "French";
	    }
	}

	/// <summary>
	/// Resolves one id with a single switch. A matching case assigns result and breaks; anything
	/// unmatched falls to default, so exactly one assignment runs before the return. Several ids
	/// share a string: Cancel and XtraMessageBoxCancelButtonText both give "Annuler", and
	/// TextEditMenuDelete and NavigatorRemoveButtonHint both give "Supprimer".
	/// </summary>
	public override string GetLocalizedString(StringId id)
	{
	    // Every branch, default included, assigns this, so the compiler accepts the single return
	    // at the end.
	    string result;
	    switch (id)
	    {
		// Calculator button captions. Only Back and Sqrt get French words; the clear and memory
		// keys keep their short key codes, and Mx shows as "M+".
		case StringId.CalcButtonBack:
		    result = "Retour";
		    break;
		case StringId.CalcButtonC:
		    result = "C";
		    break;
		case StringId.CalcButtonCE:
		    result = "CE";
		    break;
		case StringId.CalcButtonMC:
		    result = "MC";
		    break;
		case StringId.CalcButtonMR:
		    result = "MR";
		    break;
		case StringId.CalcButtonMS:
		    result = "MS";
		    break;
		case StringId.CalcButtonMx:
		    result = "M+";
		    break;
		case StringId.CalcButtonSqrt:
		    result = "racine";
		    break;
		// Calculator error text: a plain phrase with no format placeholders.
		case StringId.CalcError:
		    result = "Erreur de Calcul";
		    break;
		// Cancel and CaptionError are short single words; the message-box button ids further down
		// have their own cases.
		case StringId.Cancel:
		    result = "Annuler";
		    break;
		case StringId.CaptionError:
		    result = "Erreur";
		    break;
		// The three check states each get a wording, so a checkbox with an indeterminate state has
		// text for all three.
		case StringId.CheckChecked:
		    result = "Coché";
		    break;
		case StringId.CheckIndeterminate:
		    result = "Indéterminé";
		    break;
		case StringId.CheckUnchecked:
		    result = "Non coché";
		    break;
		// Colour picker captions. The Web tab keeps the same word in French.
		case StringId.ColorPickPopupAutomaticItemCaption:
		    result = "Automatique";
		    break;
		case StringId.ColorTabCustom:
		    result = "Personnalisé";
		    break;
		case StringId.ColorTabSystem:
		    result = "Système";
		    break;
		case StringId.ColorTabWeb:
		    result = "Web";
		    break;
		// This id maps to an empty string, so the name it supplies is empty rather than the base
		// Localizer's text.
		case StringId.ContainerAccessibleEditName:
		    result = "";
		    break;
		// Text for an empty data source.
		case StringId.DataEmpty:
		    result = "Pas de données";
		    break;
		// The two date editor buttons: clear the value and jump to today.
		case StringId.DateEditClear:
		    result = "Vider";
		    break;
		case StringId.DateEditToday:
		    result = "Aujourd'hui";
		    break;
		// The three DefaultBoolean values read as default, false and true.
		case StringId.DefaultBooleanDefault:
		    result = "Défaut";
		    break;
		case StringId.DefaultBooleanFalse:
		    result = "Faux";
		    break;
		case StringId.DefaultBooleanTrue:
		    result = "Vrai";
		    break;
		// Keeps the {0} placeholder for a caller that fills it through string formatting. Dropping
		// it would lose the inserted value, and adding {1} would make a one-argument format call
		// throw FormatException.
		case StringId.FieldListName:
		    result = "Liste des champs ({0}).";
		    break;
		// Aggregate names used in filter expressions, e.g. Sum gives "Somme" and Count gives
		// "Comptage".
		case StringId.FilterAggregateAvg:
		    result = "Moyenne";
		    break;
		case StringId.FilterAggregateCount:
		    result = "Comptage";
		    break;
		case StringId.FilterAggregateExists:
		    result = "Existe";
		    break;
		case StringId.FilterAggregateMax:
		    result = "Max";
		    break;
		case StringId.FilterAggregateMin:
		    result = "Min";
		    break;
		case StringId.FilterAggregateSum:
		    result = "Somme";
		    break;
		// Clause wording for filters. BetweenAnd supplies only the joining word "et", which stands
		// between the two bounds of Between.
		case StringId.FilterClauseAnyOf:
		    result = "Est l'un de";
		    break;
		case StringId.FilterClauseBeginsWith:
		    result = "Commence par";
		    break;
		case StringId.FilterClauseBetween:
		    result = "Est entre";
		    break;
		case StringId.FilterClauseBetweenAnd:
		    result = "et";
		    break;
		case StringId.FilterClauseContains:
		    result = "Contient";
		    break;
		case StringId.FilterClauseDoesNotContain:
		    result = "Ne contient pas";
		    break;
		case StringId.FilterClauseDoesNotEqual:
		    result = "Es différent de";
		    break;
		case StringId.FilterClauseEndsWith:
		    result = "Se termine par";
		    break;
		case StringId.FilterClauseEquals:
		    result = "Est égal à";
		    break;
		case StringId.FilterClauseGreater:
		    result = "Est plus grand que";
		    break;
		case StringId.FilterClauseGreaterOrEqual:
		    result = "Est plus grand ou égal à";
		    break;
		// IsNotNull and IsNotNullOrEmpty return the same text, and so do IsNull and IsNullOrEmpty
		// below, so each pair reads alike in French.
		case StringId.FilterClauseIsNotNull:
		    result = "N'est pas 'nul'";
		    break;
		case StringId.FilterClauseIsNotNullOrEmpty:
		    result = "N'est pas 'nul'";
		    break;
		case StringId.FilterClauseIsNull:
		    result = "Est 'nul'";
		    break;
		case StringId.FilterClauseIsNullOrEmpty:
		    result = "Est 'nul'";
		    break;
		case StringId.FilterClauseLess:
		    result = "Est plus petit que";
		    break;
		case StringId.FilterClauseLessOrEqual:
		    result = "Est plus petit ou égal à";
		    break;
		case StringId.FilterClauseLike:
		    result = "Est comme";
		    break;
		case StringId.FilterClauseNoneOf:
		    result = "N'est aucun de";
		    break;
		case StringId.FilterClauseNotBetween:
		    result = "N'est pas entre";
		    break;
		case StringId.FilterClauseNotLike:
		    result = "N'est pas comme";
		    break;
		// Two placeholders: going by the wording, {0} takes the line and {1} the character. Both
		// must stay for a two-argument format.
		case StringId.FilterCriteriaInvalidExpressionEx:
		    result = "L'expression contient un symbole invalide (ligne {0}, caractère {1}).";
		    break;
		case StringId.FilterCriteriaInvalidExpression:
		    result = "L'expression est invalide.";
		    break;
		// From here the strings render criteria as text: Between becomes "Entre".
		case StringId.FilterCriteriaToStringBetween:
		    result = "Entre";
		    break;
		// Binary operators keep their usual symbols, so a rendered formula looks the same as in
		// the default text. Like is the one exception, which becomes the word "Comme".
		case StringId.FilterCriteriaToStringBinaryOperatorBitwiseAnd:
		    result = "&";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorBitwiseOr:
		    result = "|";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorBitwiseXor:
		    result = "^";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorDivide:
		    result = "/";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorEqual:
		    result = "=";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorGreater:
		    result = ">";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorGreaterOrEqual:
		    result = ">=";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorLess:
		    result = "<";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorLessOrEqual:
		    result = "<=";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorLike:
		    result = "Comme";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorMinus:
		    result = "-";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorModulo:
		    result = "%";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorMultiply:
		    result = "*";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorNotEqual:
		    result = "<>";
		    break;
		case StringId.FilterCriteriaToStringBinaryOperatorPlus:
		    result = "+";
		    break;
		// Function names. Math functions keep their usual abbreviations (Abs, Cos, Log10), while
		// date and string helpers are translated; e.g. AddDays gives "Ajouter jours".
		case StringId.FilterCriteriaToStringFunctionAbs:
		    result = "Abs";
		    break;
		case StringId.FilterCriteriaToStringFunctionAcos:
		    result = "Acos";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddDays:
		    result = "Ajouter jours";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddHours:
		    result = "Ajouter heures";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddMilliSeconds:
		    result = "Ajouter millisecondes";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddMinutes:
		    result = "Ajouter minutes";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddMonths:
		    result = "Ajouter mois";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddSeconds:
		    result = "Ajouter secondes";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddTicks:
		    result = "Ajouter ticks";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddTimeSpan:
		    result = "Ajouter temps";
		    break;
		case StringId.FilterCriteriaToStringFunctionAddYears:
		    result = "Ajouter années";
		    break;
		case StringId.FilterCriteriaToStringFunctionAscii:
		    result = "Ascii";
		    break;
		case StringId.FilterCriteriaToStringFunctionAsin:
		    result = "Asin";
		    break;
		case StringId.FilterCriteriaToStringFunctionAtn:
		    result = "Atn";
		    break;
		case StringId.FilterCriteriaToStringFunctionAtn2:
		    result = "Atn2";
		    break;
		// BigMul, Ceiling, Char and CharIndex get French names; Concat and the trigonometric names
		// stay as written.
		case StringId.FilterCriteriaToStringFunctionBigMul:
		    result = "Mult Large";
		    break;
		case StringId.FilterCriteriaToStringFunctionCeiling:
		    result = "Plafond";
		    break;
		case StringId.FilterCriteriaToStringFunctionChar:
		    result = "Car";
		    break;
		case StringId.FilterCriteriaToStringFunctionCharIndex:
		    result = "Index Car";
		    break;
		case StringId.FilterCriteriaToStringFunctionConcat:
		    result = "Concat";
		    break;
		case StringId.FilterCriteriaToStringFunctionContains:
		    result = "Contient";
		    break;
		case StringId.FilterCriteriaToStringFunctionCos:
		    result = "Cos";
		    break;
		case StringId.FilterCriteriaToStringFunctionCosh:
		    result = "Cosh";
		    break;
		// Custom reuses "Personnalisé", the same text as ColorTabCustom above.
		case StringId.FilterCriteriaToStringFunctionCustom:
		    result = "Personnalisé";
		    break;
		case StringId.FilterCriteriaToStringFunctionCustomNonDeterministic:
		    result = "Personnalisé non déterministique";
		    break;
		// The DateDiff family combines the fixed prefix "Date diff" with the French unit name,
		// e.g. DateDiffYear gives "Date diff années".
		case StringId.FilterCriteriaToStringFunctionDateDiffDay:
		    result = "Date diff jours";
		    break;
		case StringId.FilterCriteriaToStringFunctionDateDiffHour:
		    result = "Date diff heures";
		    break;
		case StringId.FilterCriteriaToStringFunctionDateDiffMilliSecond:
		    result = "Date diff millisecondes";
		    break;
		case StringId.FilterCriteriaToStringFunctionDateDiffMinute:
		    result = "Date diff minutes";
		    break;
		case StringId.FilterCriteriaToStringFunctionDateDiffMonth:
		    result = "Date diff mois";
		    break;
		case StringId.FilterCriteriaToStringFunctionDateDiffSecond:
		    result = "Date diff secondes";
		    break;
		case StringId.FilterCriteriaToStringFunctionDateDiffTick:
		    result = "Date diff ticks";
		    break;
		case StringId.FilterCriteriaToStringFunctionDateDiffYear:
		    result = "Date diff années";
		    break;
		case StringId.FilterCriteriaToStringFunctionEndsWith:
		    result = "Se termine par";
		    break;
		case StringId.FilterCriteriaToStringFunctionExp:
		    result = "Exp";
		    break;
		case StringId.FilterCriteriaToStringFunctionFloor:
		    result = "Plancher";
		    break;
		// Date-part getters return the bare French name of the part, such as "Jour" or "Mois".
		case StringId.FilterCriteriaToStringFunctionGetDate:
		    result = "Date";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetDay:
		    result = "Jour";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetDayOfWeek:
		    result = "Jour de la semaine";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetDayOfYear:
		    result = "Jour de l'année";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetHour:
		    result = "Heure";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetMilliSecond:
		    result = "Millisecondes";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetMinute:
		    result = "Minute";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetMonth:
		    result = "Mois";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetSecond:
		    result = "Secondes";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetTimeOfDay:
		    result = "Heure de la journée";
		    break;
		case StringId.FilterCriteriaToStringFunctionGetYear:
		    result = "Année";
		    break;
		// Iif keeps its name. IsNull reuses the same text as the IsNull filter clause, and
		// IsNullOrEmpty adds "ou vide".
		case StringId.FilterCriteriaToStringFunctionIif:
		    result = "Iif";
		    break;
		case StringId.FilterCriteriaToStringFunctionInsert:
		    result = "Insérer";
		    break;
		case StringId.FilterCriteriaToStringFunctionIsNull:
		    result = "Est 'nul'";
		    break;
		case StringId.FilterCriteriaToStringFunctionIsNullOrEmpty:
		    result = "Est 'nul' ou vide";
		    break;
		case StringId.FilterCriteriaToStringFunctionIsOutlookIntervalBeyondThisYear:
		    result = "Après cette année";
		    break;
		case StringId.FilterCriteriaToStringFunctionLog:
		    result = "Log";
		    break;
		case StringId.FilterCriteriaToStringFunctionLog10:
		    result = "Log10";
		    break;
		case StringId.FilterCriteriaToStringFunctionLower:
		    result = "Moins que";
		    break;
		case StringId.FilterCriteriaToStringFunctionMax:
		    // The escaped quotes are part of the returned value, so Max, Min and Now come back
		    // wrapped in literal double quotes. So do several progress and layout-dialog strings
		    // further down.
		    result = "\"Max\"";
		    break;
		case StringId.FilterCriteriaToStringFunctionMin:
		    result = "\"Min\"";
		    break;
		case StringId.FilterCriteriaToStringFunctionNone:
		    result = "Aucun";
		    break;
		case StringId.FilterCriteriaToStringFunctionNow:
		    result = "\"Maintenant\"";
		    break;
		// Time unit labels. Hours is a full word; Mins and Secs below are short lowercase forms.
		case StringId.Hours:
		    result = "Heures";
		    break;
		// The two image popup texts are wrapped in parentheses, to mark an empty cell or one
		// holding a picture.
		case StringId.ImagePopupEmpty:
		    result = "(Vide)";
		    break;
		case StringId.ImagePopupPicture:
		    result = "(Image)";
		    break;
		// InvalidValueText and LookUpColumnDefaultName are each a single phrase with no
		// placeholders.
		case StringId.InvalidValueText:
		    result = "Valeur Invalide";
		    break;
		case StringId.LookUpColumnDefaultName:
		    result = "Nom";
		    break;
		// A single message holding the question, then one line per answer (Oui, Non, Annuler)
		// explaining what it does. The \r\n pairs are real line breaks, so the text shows on
		// several lines.
		case StringId.MaskBoxValidateError:
		    result = "La valeur entrée est incomplète.  Voulez-vous la corriger?\r\n\r\nOui - Revenez à l'éditeur et corrigez la valeur\r\nNon - Laissez la valeur inchangée\r\nAnnuler - Restaurer l'ancienne valeur\r\n";
		    break;
		case StringId.Mins:
		    result = "mins";
		    break;
		// Navigator button hints, one per button: append, cancel, end edit, first, last, next,
		// previous, and the page moves.
		case StringId.NavigatorAppendButtonHint:
		    result = "Ajouter";
		    break;
		case StringId.NavigatorCancelEditButtonHint:
		    result = "Annuler la saisie";
		    break;
		case StringId.NavigatorEndEditButtonHint:
		    result = "Terminer la saisie";
		    break;
		case StringId.NavigatorFirstButtonHint:
		    result = "Premier";
		    break;
		case StringId.NavigatorLastButtonHint:
		    result = "Dernier";
		    break;
		case StringId.NavigatorNextButtonHint:
		    result = "Suivant";
		    break;
		case StringId.NavigatorNextPageButtonHint:
		    result = "Page suivante";
		    break;
		case StringId.NavigatorPreviousButtonHint:
		    result = "Précédent";
		    break;
		case StringId.NavigatorPreviousPageButtonHint:
		    result = "Page précédente";
		    break;
		case StringId.NavigatorRemoveButtonHint:
		    result = "Supprimer";
		    break;
		// {0} and {1} take the current record and the total, going by the wording. For example, 3
		// and 10 give "Enregistrement 3 de 10".
		case StringId.NavigatorTextStringFormat:
		    result = "Enregistrement {0} de {1}";
		    break;
		// The None id yields a description of the empty string, with quotes shown, not an empty
		// string itself.
		case StringId.None:
		    result = "\"\" (chaîne vide)";
		    break;
		case StringId.NotValidArrayLength:
		    result = "Longueur de tableau invalide";
		    break;
		case StringId.OK:
		    result = "OK";
		    break;
		// Preview and progress captions. The progress ones keep their literal quotes, as noted
		// above.
		case StringId.PreviewPanelText:
		    result = "Prévisualisation:";
		    break;
		case StringId.ProgressCancel:
		    result = "\"Annuler\"";
		    break;
		case StringId.ProgressCancelPending:
		    result = "\"Annulation en cours\"";
		    break;
		case StringId.ProgressCreateDocument:
		    result = "Création de document en cours";
		    break;
		case StringId.ProgressExport:
		    result = "\"Export en cours\"";
		    break;
		case StringId.ProgressLoadingData:
		    result = "\"Chargement de données en cours\"";
		    break;
		case StringId.ProgressPrinting:
		    result = "\"Impression en cours\"";
		    break;
		// Layout save and restore dialog strings. They are returned exactly as written, literal
		// quotes and trailing dot included.
		case StringId.RestoreLayoutDialogFileFilter:
		    result = "\"Fichiers XML (*.xml)|*.xml|Tous les fichiers|*.*\".";
		    break;
		case StringId.RestoreLayoutDialogTitle:
		    result = "\"Restaurer la mise en page\"";
		    break;
		case StringId.SaveLayoutDialogFileFilter:
		    result = "\"Fichiers XML (*.xml)|*.xml\".";
		    break;
		case StringId.SaveLayoutDialogTitle:
		    result = "\"Sauvegarder la mise en page\".";
		    break;
		// Secs matches Mins above: a short lowercase form.
		case StringId.Secs:
		    result = "secs";
		    break;
		// Tab header buttons reuse the same words as the navigator's next and previous hints.
		case StringId.TabHeaderButtonClose:
		    result = "Fermer";
		    break;
		case StringId.TabHeaderButtonNext:
		    result = "Suivant";
		    break;
		case StringId.TabHeaderButtonPrev:
		    result = "Précédent";
		    break;
		case StringId.TabHeaderSelectorButton:
		    result = "\"Montrer la liste des fenêtres\"";
		    break;
		// Context menu entries of the text editor. Undo keeps the same word as the id.
		case StringId.TextEditMenuCopy:
		    result = "Copier";
		    break;
		case StringId.TextEditMenuCut:
		    result = "Couper";
		    break;
		case StringId.TextEditMenuDelete:
		    result = "Supprimer";
		    break;
		case StringId.TextEditMenuPaste:
		    result = "Coller";
		    break;
		case StringId.TextEditMenuSelectAll:
		    result = "Tout sélectionner";
		    break;
		case StringId.TextEditMenuUndo:
		    result = "Undo";
		    break;
		// A single sentence with no placeholders.
		case StringId.TransparentBackColorNotSupported:
		    result = "Ce contrôle ne supporte pas de couleurs de fond transparente";
		    break;
		case StringId.UnknownPictureFormat:
		    result = "Format d'image inconnu";
		    break;
		// Message box buttons. These are separate ids from Cancel and OK above, so each pair is
		// kept in step by hand; here the casing is "Ok".
		case StringId.XtraMessageBoxAbortButtonText:
		    result = "Abandonner";
		    break;
		case StringId.XtraMessageBoxCancelButtonText:
		    result = "Annuler";
		    break;
		case StringId.XtraMessageBoxIgnoreButtonText:
		    result = "Ignorer";
		    break;
		case StringId.XtraMessageBoxNoButtonText:
		    result = "Non";
		    break;
		case StringId.XtraMessageBoxOkButtonText:
		    result = "Ok";
		    break;
		case StringId.XtraMessageBoxRetryButtonText:
		    result = "Ré-essayer";
		    break;
		case StringId.XtraMessageBoxYesButtonText:
		    result = "Oui";
		    break;
		// Any StringId value with no case above gets the base Localizer's text, so a missing
		// translation falls back to the library's own string instead of failing.
		default:
		    result = base.GetLocalizedString(id);
		    break;
	    }
	    return result;
	}
    }
}
