/*
 * Shows an empty-list placeholder built from an image element, a title and a subtitle, each driven
 * by a bindable property. A CLR setter stores the value with SetValue, whose propertyChanged
 * callback reassigns the property (a no-op, since the value already matches) and then calls the
 * matching Set method to copy it onto the child element. Bindings and styles take the same
 * callback path. Defaults never reach the children, so they keep their own initial values until a
 * different value arrives.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.CustomControls {
	[global::Xamarin.Forms.Xaml.XamlCompilation (global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class ViewEmptyList : global::Xamarin.Forms.StackLayout {
		public ViewEmptyList ()
		{
			// Creates the named children that the Set methods and the formatted subtitle write to,
			// so it must run before any property reaches them.
			InitializeComponent ();
		}

		/// <summary>
		/// Plain CLR property, not bindable, that reads and writes the subtitle's formatted text
		/// directly; the getter yields null while the subtitle element does not exist.
		/// </summary>
		public FormattedString SubTitleFormattedText {
			get => this.xSubTitle?.FormattedText;
			set
			{
				if(Equals(SubTitleFormattedText, value)) return;

				// The assignment is queued on the UI thread, so a getter call right after setting
				// can still return the previous text after PropertyChanged has been raised.
				Device.BeginInvokeOnMainThread(() => xSubTitle.FormattedText = value);
				OnPropertyChanged();
			}
		}

		internal void SetShowTitle(bool value) => xTitle.IsVisible = value;
		public bool ShowTitle
		{
			get { return (bool)GetValue(ShowTitleProperty); }
			set {
				if (ShowTitle == value) return;

				SetValue(ShowTitleProperty, value);
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Defaults to true and binds two-way; the callback shows or hides the title element.
		/// </summary>
		public static readonly BindableProperty ShowTitleProperty =
			BindableProperty.Create ("ShowTitle",
				typeof(bool),
				typeof(ViewEmptyList),
				true,
				defaultBindingMode: BindingMode.TwoWay,
				propertyChanged: (bindable, oldValue, newValue) => { (bindable as ViewEmptyList).ShowTitle = (bool) newValue; (bindable as ViewEmptyList).SetShowTitle((bindable as ViewEmptyList).ShowTitle);});

		internal void SetShowSubTitle(bool value) => xSubTitle.IsVisible = value;
		public bool ShowSubTitle
		{
			get { return (bool)GetValue(ShowSubTitleProperty); }
			set {
				if (ShowSubTitle == value) return;

				SetValue(ShowSubTitleProperty, value);
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Same pattern as ShowTitleProperty, toggling the subtitle element's visibility.
		/// </summary>
		public static readonly BindableProperty ShowSubTitleProperty =
			BindableProperty.Create ("ShowSubTitle",
				typeof(bool),
				typeof(ViewEmptyList),
				true,
				defaultBindingMode: BindingMode.TwoWay,
				propertyChanged: (bindable, oldValue, newValue) => { (bindable as ViewEmptyList).ShowSubTitle = (bool) newValue; (bindable as ViewEmptyList).SetShowSubTitle((bindable as ViewEmptyList).ShowSubTitle);});

		/// <summary>
		/// The image is text, so its size is set as a font size.
		/// </summary>
		internal void SetImageSize(double value) => xImage.FontSize = value;
		public double ImageSize
		{
			get { return (double)GetValue(ImageSizeProperty); }
			set {
				if (ImageSize == value) return;

				SetValue(ImageSizeProperty, value);
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Example: setting ImageSize to 80 stores 80 over the 120 default, the callback's
		/// reassignment stops at the equality check, and SetImageSize sets the image's FontSize to
		/// 80.
		/// </summary>
		public static readonly BindableProperty ImageSizeProperty =
			BindableProperty.Create ("ImageSize",
				typeof(double),
				typeof(ViewEmptyList),
				120.0,
				defaultBindingMode: BindingMode.TwoWay,
				propertyChanged: (bindable, oldValue, newValue) => { (bindable as ViewEmptyList).ImageSize = (double) newValue; (bindable as ViewEmptyList).SetImageSize((bindable as ViewEmptyList).ImageSize);});

		internal void SetTitle(string value) => xTitle.Text = value;
		public string Title
		{
			get { return (string)GetValue(TitleProperty); }
			set {
				if (Title == value) return;

				SetValue(TitleProperty, value);
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Binds one-way by default and copies each new string to the title element's Text.
		/// </summary>
		public static readonly BindableProperty TitleProperty =
			BindableProperty.Create ("Title",
				typeof(string),
				typeof(ViewEmptyList),
				"",
				defaultBindingMode: BindingMode.OneWay,
				propertyChanged: (bindable, oldValue, newValue) => { (bindable as ViewEmptyList).Title = (string) newValue; (bindable as ViewEmptyList).SetTitle((bindable as ViewEmptyList).Title);});

		internal void SetSubTitle(string value) => xSubTitle.Text = value;
		public string SubTitle
		{
			get { return (string)GetValue(SubTitleProperty); }
			set {
				if (SubTitle == value) return;

				SetValue(SubTitleProperty, value);
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// Copies new values to the subtitle's Text; SubTitleFormattedText writes the same element.
		/// </summary>
		public static readonly BindableProperty SubTitleProperty =
			BindableProperty.Create ("SubTitle",
				typeof(string),
				typeof(ViewEmptyList),
				"",
				defaultBindingMode: BindingMode.OneWay,
				propertyChanged: (bindable, oldValue, newValue) => { (bindable as ViewEmptyList).SubTitle = (string) newValue; (bindable as ViewEmptyList).SetSubTitle((bindable as ViewEmptyList).SubTitle);});

		internal void SetImage(string value) => xImage.Text = value;
		public string Image
		{
			get { return (string)GetValue(ImageProperty); }
			set {
				if (Image == value) return;

				SetValue(ImageProperty, value);
				OnPropertyChanged();
			}
		}
		/// <summary>
		/// The string becomes the image element's Text, sized by ImageSize.
		/// </summary>
		public static readonly BindableProperty ImageProperty =
			BindableProperty.Create ("Image",
				typeof(string),
				typeof(ViewEmptyList),
				"",
				defaultBindingMode: BindingMode.OneWay,
				propertyChanged: (bindable, oldValue, newValue) => { (bindable as ViewEmptyList).Image = (string) newValue; (bindable as ViewEmptyList).SetImage((bindable as ViewEmptyList).Image);});
	}
}
