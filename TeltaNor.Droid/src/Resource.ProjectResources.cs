/*
 * Turns off the missing-XML-comment warning for the public constants and fields below and turns it
 * back on at the end. Everything here merges through partial classes into the one Resource class.
 * A name that is also declared in another part of the same nested class is a compile error, so
 * move names, don't copy them.
 */
#pragma warning disable 1591

// The parts of the generated Resource class that the truncated Resource.designer.cs lacks: the resources
// under Resources/ and the Styleable arrays its static constructor assigns.
namespace TeltaNor.Droid {
	
	public partial class Resource {
		
		public partial class Drawable {
			/// <summary>
			/// These are const values, so C# copies them into every assembly that reads them.
			/// Changing a number here only takes effect in a caller once that caller is rebuilt.
			/// The values in this class run up by one in the listed alphabetical order.
			/// </summary>
			public const int ic_barcode_white = 2131165184;
			public const int ic_check_box_black = 2131165185;
			public const int ic_check_box_outline_blank_black = 2131165186;
			public const int ic_close_black = 2131165187;
			public const int ic_copy_black = 2131165188;
			public const int ic_dataentry_black = 2131165189;
			public const int ic_do_not_disturb_alt_black = 2131165190;
			public const int ic_done_black = 2131165191;
			public const int ic_done_white = 2131165192;
			public const int ic_download_white = 2131165193;
			public const int ic_menu_black = 2131165194;
			public const int ic_more_vert_black = 2131165195;
			public const int ic_outline_add_black = 2131165196;
			public const int ic_outline_add_white = 2131165197;
			public const int ic_outline_arrow_back_ios_black = 2131165198;
			public const int ic_outline_arrow_back_ios_white = 2131165199;
			public const int ic_outline_arrow_forward_ios_black = 2131165200;
			public const int ic_outline_arrow_forward_ios_white = 2131165201;
			public const int ic_outline_autorenew_black = 2131165202;
			public const int ic_outline_close_white = 2131165203;
			public const int ic_outline_comment_black = 2131165204;
			public const int ic_outline_delete_white = 2131165205;
			public const int ic_outline_goback_white = 2131165206;
			public const int ic_outline_info_black = 2131165207;
			public const int ic_outline_insert_photo_black = 2131165208;
			public const int ic_outline_note_add_white = 2131165209;
			public const int ic_redo_black = 2131165210;
			public const int ic_upload_white = 2131165211;
			public const int icon = 2131165212;
		}
		
		public partial class Id {
			/// <summary>
			/// Id.toolbar and Layout.Toolbar, and Styleable.Toolbar below, differ only by case or
			/// by nested class. They are separate members, so pick the class that matches the
			/// resource kind.
			/// </summary>
			public const int sliding_tabs = 2131230720;
			public const int toolbar = 2131230721;
		}
		
		public partial class Layout {
			public const int Tabbar = 2131427328;
			public const int Toolbar = 2131427329;
		}
		
		public partial class Style {
			/// <summary>
			/// Same numbering rule as above: the values follow the names in order, one apart.
			/// </summary>
			public const int MainTheme = 2131689472;
			public const int MainTheme_Base = 2131689473;
		}
		
		public partial class Styleable {
			/// <summary>
			/// These arrays have no initialiser, so each one is null until it is assigned. Any read
			/// that comes before the assignment gets null, and indexing it throws a
			/// NullReferenceException. They are plain mutable static fields, not readonly and not
			/// const, so any later assignment changes them for every reader.
			/// </summary>
			public static int[] ActionBar, ActionBarLayout, ActionMenuItemView, ActionMenuView, ActionMode, ActivityChooserView;
			public static int[] AlertDialog, AnimatedStateListDrawableCompat, AnimatedStateListDrawableItem, AnimatedStateListDrawableTransition, AppBarLayout, AppBarLayoutStates;
			public static int[] AppBarLayout_Layout, AppCompatImageView, AppCompatSeekBar, AppCompatTextHelper, AppCompatTextView, AppCompatTheme;
			public static int[] BackgroundStyle, Badge, BottomAppBar, BottomNavigationView, BottomSheetBehavior_Layout, ButtonBarLayout;
			public static int[] CardView, CheckBoxPreference, Chip, ChipGroup, CollapsingToolbarLayout, CollapsingToolbarLayout_Layout;
			public static int[] ColorStateListItem, CompoundButton, CoordinatorLayout, CoordinatorLayout_Layout, DialogPreference, DrawerArrowToggle;
			public static int[] DrawerLayout, EditTextPreference, ExtendedFloatingActionButton, ExtendedFloatingActionButton_Behavior_Layout, FloatingActionButton, FloatingActionButton_Behavior_Layout;
			public static int[] FlowLayout, FontFamily, FontFamilyFont, ForegroundLinearLayout, Fragment, FragmentContainerView;
			public static int[] GradientColor, GradientColorItem, Insets, ItemsViewRendererTheme, LinearLayoutCompat, LinearLayoutCompat_Layout;
			public static int[] ListPopupWindow, ListPreference, MaterialAlertDialog, MaterialAlertDialogTheme, MaterialAutoCompleteTextView, MaterialButton;
			public static int[] MaterialButtonToggleGroup, MaterialCalendar, MaterialCalendarItem, MaterialCardView, MaterialCheckBox, MaterialRadioButton;
			public static int[] MaterialShape, MaterialTextAppearance, MaterialTextView, MediaRouteButton, MenuGroup, MenuItem;
			public static int[] MenuView, MultiSelectListPreference, NavigationView, PopupWindow, PopupWindowBackgroundState, Preference;
			public static int[] PreferenceFragment, PreferenceFragmentCompat, PreferenceGroup, PreferenceImageView, PreferenceTheme, RangeSlider;
			public static int[] RecycleListView, RecyclerView, ScrimInsetsFrameLayout, ScrollingViewBehavior_Layout, ScrollViewRendererTheme, SearchView;
			public static int[] SeekBarPreference, ShapeableImageView, ShapeAppearance, Slider, Snackbar, SnackbarLayout;
			public static int[] Spinner, StateListDrawable, StateListDrawableItem, SwipeRefreshLayout, SwitchCompat, SwitchMaterial;
			public static int[] SwitchPreference, SwitchPreferenceCompat, TabItem, TabLayout, TextAppearance, TextInputEditText;
			public static int[] TextInputLayout, ThemeEnforcement, Toolbar, Tooltip, View, ViewBackgroundHelper;
			/// <summary>
			/// A name added to this list needs a matching assignment wherever the arrays are
			/// filled, or it stays null.
			/// </summary>
			public static int[] ViewPager2, ViewStubCompat;
		}
	}
}
#pragma warning restore 1591
