// Stand-in for DevExpress (no registry here serves it): the localizers of the bars and of the
// editors. Each base localizer returns the id's name; the one set as Active is in use.
using System;

namespace DevExpress.XtraBars.Localization
{
    public enum BarString
    {
        BarManagerMenuCaption, Cancel, CancelClosingCaption, CollapsePanelCategoryOption,
        CollapsePanelCategoryOptionEx, CollapsePanelEmptyCaption, CollapsePanelEmptyCaptionEx,
        CollapseRibbon, CollapseRibbonKeyHintArgs, CollapseRibbonKeyHintText, CustomizeCaption,
        CustomizeQuickAccessToolbarTab, CustomizeRibbonTab, CustomizeRibbonTabName,
        CustomizeToolbarTabName, CustomizingWindowCaption, DropDownRibbonKeyHintArgs,
        DropDownRibbonKeyHintText, HelpButtonHint, MaximizeMdiChildButtonHint,
        MdiChildrenFadeOptionDisable, MdiChildrenFadeOptionNone, MdiChildrenFadeOptionRandom,
        MdiChildrenFadeOptionSlide, MdiChildrenFadeOptionSystem, MdiChildrenFadeOptionUnfold,
        MinimizeMdiChildButtonHint, MoreCommandsQABButton, NavBarLocalizedString,
        NavigationPaneLocalizedString, NewBarName, NewMultiColumnBarName, NewRibbonTabName,
        NoLocalizedString, PopupMenuDesignerText, QuickAccessToolbarPlaceEnAddItem,
        QuickAccessToolbarPlaceEnuAboveRibbonItem, QuickAccessToolbarPlaceEnuBelowRibbonItem,
        QuickAccessToolbarPlaceEnuMinimizeRibbonItem, QuickAccessToolbarPlaceEnuRemoveItem,
        RenameBar, RestoreBarQuery, RestoreBarText, RestoreBarTitle, RestoreButtonHint,
        RibbonCustomizationEmptyTabName, RibbonCustomizationTabButtonAddToCustomizationText,
        RibbonCustomizationTabButtonExportAllCustomizationText,
        RibbonCustomizationTabButtonImportCustomizationText,
        RibbonCustomizationTabButtonMoveDownCustomizationText,
        RibbonCustomizationTabButtonMoveUpCustomizationText,
        RibbonCustomizationTabButtonNewCategoryCustomizationText,
        RibbonCustomizationTabButtonNewCategoryItemCustomizationText,
        RibbonCustomizationTabButtonNewGroupCustomizationText,
        RibbonCustomizationTabButtonNewGroupItemCustomizationText,
        RibbonCustomizationTabButtonNewTabCustomizationText,
        RibbonCustomizationTabButtonNewTabItemCustomizationText,
        RibbonCustomizationTabButtonRemoveFromCustomizationText,
        RibbonCustomizationTabButtonRenameCustomizationText,
        RibbonCustomizationTabButtonResetCustomizationText,
        RibbonCustomizationTabButtonResetCustomizationsText,
        RibbonCustomizationTabButtonResetTabOnlyCustomizationText, SearchCommandsRibbonPageLabel,
        SearchCommandsRibbonPageLabelEx, ShowBalloonsToolbar, ShowCommandsFromCategoryTabs,
        ShowCommandsFromCategoryText, ShowShortcutsToolbar, SkinsBonusGallery, SkinsCustomGallery,
        SkinsGeneralGallery, SkinsOfficeGallery, SkinsVisualStudioGallery, ToolbarName,
    }

    public class BarLocalizer
    {
        public static BarLocalizer Active { get; set; } = new BarLocalizer();
        public virtual string Language => "English";
        /// <summary>
        /// Gives the enum member's own name, for example "CustomizeCaption" for
        /// BarString.CustomizeCaption. DevExpress's default localizer instead gives English display
        /// text, so bar captions and hints built from this stub read as identifiers.
        /// </summary>
        public virtual string GetLocalizedString(BarString id) => id.ToString();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        CalcButtonBack, CalcButtonC, CalcButtonCE, CalcButtonMC, CalcButtonMR, CalcButtonMS,
        CalcButtonMx, CalcButtonSqrt, CalcError, Cancel, CaptionError, CheckChecked,
        CheckIndeterminate, CheckUnchecked, ColorPickPopupAutomaticItemCaption, ColorTabCustom,
        ColorTabSystem, ColorTabWeb, ContainerAccessibleEditName, DataEmpty, DateEditClear,
        DateEditToday, DefaultBooleanDefault, DefaultBooleanFalse, DefaultBooleanTrue,
        FieldListName, FilterAggregateAvg, FilterAggregateCount, FilterAggregateExists,
        FilterAggregateMax, FilterAggregateMin, FilterAggregateSum, FilterClauseAnyOf,
        FilterClauseBeginsWith, FilterClauseBetween, FilterClauseBetweenAnd, FilterClauseContains,
        FilterClauseDoesNotContain, FilterClauseDoesNotEqual, FilterClauseEndsWith,
        FilterClauseEquals, FilterClauseGreater, FilterClauseGreaterOrEqual, FilterClauseIsNotNull,
        FilterClauseIsNotNullOrEmpty, FilterClauseIsNull, FilterClauseIsNullOrEmpty,
        FilterClauseLess, FilterClauseLessOrEqual, FilterClauseLike, FilterClauseNoneOf,
        FilterClauseNotBetween, FilterClauseNotLike, FilterCriteriaInvalidExpression,
        FilterCriteriaInvalidExpressionEx, FilterCriteriaToStringBetween,
        FilterCriteriaToStringBinaryOperatorBitwiseAnd,
        FilterCriteriaToStringBinaryOperatorBitwiseOr,
        FilterCriteriaToStringBinaryOperatorBitwiseXor, FilterCriteriaToStringBinaryOperatorDivide,
        FilterCriteriaToStringBinaryOperatorEqual, FilterCriteriaToStringBinaryOperatorGreater,
        FilterCriteriaToStringBinaryOperatorGreaterOrEqual,
        FilterCriteriaToStringBinaryOperatorLess, FilterCriteriaToStringBinaryOperatorLessOrEqual,
        FilterCriteriaToStringBinaryOperatorLike, FilterCriteriaToStringBinaryOperatorMinus,
        FilterCriteriaToStringBinaryOperatorModulo, FilterCriteriaToStringBinaryOperatorMultiply,
        FilterCriteriaToStringBinaryOperatorNotEqual, FilterCriteriaToStringBinaryOperatorPlus,
        FilterCriteriaToStringFunctionAbs, FilterCriteriaToStringFunctionAcos,
        FilterCriteriaToStringFunctionAddDays, FilterCriteriaToStringFunctionAddHours,
        FilterCriteriaToStringFunctionAddMilliSeconds, FilterCriteriaToStringFunctionAddMinutes,
        FilterCriteriaToStringFunctionAddMonths, FilterCriteriaToStringFunctionAddSeconds,
        FilterCriteriaToStringFunctionAddTicks, FilterCriteriaToStringFunctionAddTimeSpan,
        FilterCriteriaToStringFunctionAddYears, FilterCriteriaToStringFunctionAscii,
        FilterCriteriaToStringFunctionAsin, FilterCriteriaToStringFunctionAtn,
        FilterCriteriaToStringFunctionAtn2, FilterCriteriaToStringFunctionBigMul,
        FilterCriteriaToStringFunctionCeiling, FilterCriteriaToStringFunctionChar,
        FilterCriteriaToStringFunctionCharIndex, FilterCriteriaToStringFunctionConcat,
        FilterCriteriaToStringFunctionContains, FilterCriteriaToStringFunctionCos,
        FilterCriteriaToStringFunctionCosh, FilterCriteriaToStringFunctionCustom,
        FilterCriteriaToStringFunctionCustomNonDeterministic,
        FilterCriteriaToStringFunctionDateDiffDay, FilterCriteriaToStringFunctionDateDiffHour,
        FilterCriteriaToStringFunctionDateDiffMilliSecond,
        FilterCriteriaToStringFunctionDateDiffMinute, FilterCriteriaToStringFunctionDateDiffMonth,
        FilterCriteriaToStringFunctionDateDiffSecond, FilterCriteriaToStringFunctionDateDiffTick,
        FilterCriteriaToStringFunctionDateDiffYear, FilterCriteriaToStringFunctionEndsWith,
        FilterCriteriaToStringFunctionExp, FilterCriteriaToStringFunctionFloor,
        FilterCriteriaToStringFunctionGetDate, FilterCriteriaToStringFunctionGetDay,
        FilterCriteriaToStringFunctionGetDayOfWeek, FilterCriteriaToStringFunctionGetDayOfYear,
        FilterCriteriaToStringFunctionGetHour, FilterCriteriaToStringFunctionGetMilliSecond,
        FilterCriteriaToStringFunctionGetMinute, FilterCriteriaToStringFunctionGetMonth,
        FilterCriteriaToStringFunctionGetSecond, FilterCriteriaToStringFunctionGetTimeOfDay,
        FilterCriteriaToStringFunctionGetYear, FilterCriteriaToStringFunctionIif,
        FilterCriteriaToStringFunctionInsert, FilterCriteriaToStringFunctionIsNull,
        FilterCriteriaToStringFunctionIsNullOrEmpty,
        FilterCriteriaToStringFunctionIsOutlookIntervalBeyondThisYear,
        FilterCriteriaToStringFunctionLog, FilterCriteriaToStringFunctionLog10,
        FilterCriteriaToStringFunctionLower, FilterCriteriaToStringFunctionMax,
        FilterCriteriaToStringFunctionMin, FilterCriteriaToStringFunctionNone,
        FilterCriteriaToStringFunctionNow, Hours, ImagePopupEmpty, ImagePopupPicture,
        InvalidValueText, LookUpColumnDefaultName, MaskBoxValidateError, Mins,
        NavigatorAppendButtonHint, NavigatorCancelEditButtonHint, NavigatorEndEditButtonHint,
        NavigatorFirstButtonHint, NavigatorLastButtonHint, NavigatorNextButtonHint,
        NavigatorNextPageButtonHint, NavigatorPreviousButtonHint, NavigatorPreviousPageButtonHint,
        NavigatorRemoveButtonHint, NavigatorTextStringFormat, None, NotValidArrayLength, OK,
        PictureEditMenuLoad, PreviewPanelText, ProgressCancel, ProgressCancelPending, ProgressCreateDocument,
        ProgressExport, ProgressLoadingData, ProgressPrinting, RestoreLayoutDialogFileFilter,
        RestoreLayoutDialogTitle, SaveLayoutDialogFileFilter, SaveLayoutDialogTitle, Secs,
        TabHeaderButtonClose, TabHeaderButtonNext, TabHeaderButtonPrev, TabHeaderSelectorButton,
        TextEditMenuCopy, TextEditMenuCut, TextEditMenuDelete, TextEditMenuPaste,
        TextEditMenuSelectAll, TextEditMenuUndo, TransparentBackColorNotSupported,
        UnknownPictureFormat, XtraMessageBoxAbortButtonText, XtraMessageBoxCancelButtonText,
        XtraMessageBoxIgnoreButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxOkButtonText,
        XtraMessageBoxRetryButtonText, XtraMessageBoxYesButtonText,
    }

    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();
        public virtual string Language => "English";
        /// <summary>
        /// Gives the member's name as well, for example "XtraMessageBoxOkButtonText" rather than a
        /// button caption as DevExpress gives. Text built from editor strings in this stub
        /// therefore never matches the real English wording.
        /// </summary>
        public virtual string GetLocalizedString(StringId id) => id.ToString();
    }
}
