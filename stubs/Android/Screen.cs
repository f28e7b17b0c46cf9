// Stand-in for the phone's display and touch (no Android here): a plain-text screen. It prints the page on top
// (popup, modal or navigation page) with each element one can act on numbered, the notifications, what the
// device showed, and the open alert or question; it reads typed lines: tap N, type N text, pick N item, back,
// scroll, show, push <title> | <message> | <custom data json>, quit. Alerts are answered with ok / cancel or the
// button text, action sheets with the option number or text, questions with the line typed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Switch = Xamarin.Forms.Switch;

namespace Android
{
    /// <summary>
    /// The host calls Start(activity type) then Run(Console.In, Console.Out); tests call Start, then Execute(line),
    /// which returns the screen printed after the command has run and the app has gone idle.
    /// </summary>
    public static class Screen
    {
        static readonly object _lock = new object();
        static readonly List<string> _notices = new List<string>();
        static readonly List<Question> _questions = new List<Question>();
        static readonly List<Target> _notifications = new List<Target>();
        static readonly ConditionalWeakTable<ItemsView, Tuple<object, Dictionary<object, View>>> _realized = new ConditionalWeakTable<ItemsView, Tuple<object, Dictionary<object, View>>>();
        static readonly ConditionalWeakTable<CarouselView, object> _followed = new ConditionalWeakTable<CarouselView, object>();
        static List<Target> _targets = new List<Target>();
        static Page _shown;
        static int _requests;
        static bool _attached;

        /// <summary>
        /// Longest wait for the app to go idle after a command.
        /// </summary>
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// How long the UI loop must stay quiet while async void work is still pending (awaiting a delay or the user).
        /// </summary>
        static readonly TimeSpan QuietTime = TimeSpan.FromSeconds(2);

        /// <summary>
        /// Exceptions that reached the UI loop (on a phone, crashes).
        /// </summary>
        public static List<Exception> Errors { get; } = new List<Exception>();

        public static void Start(Type activityType)
        {
            Attach();
            lock (_lock)
            {
                _questions.Clear();
                _notices.Clear();
                _notifications.Clear();
                Errors.Clear();
            }
            _shown = null;
            _targets = new List<Target>();
            MainLoop.Instance.Invoke(() => ((global::Android.App.Activity)Activator.CreateInstance(activityType)).Launch(null));
            WaitIdle();
            MainLoop.Instance.Invoke(() => Render(null, false), Timeout);
        }

        public static void Run(TextReader input, TextWriter output)
        {
            WaitIdle();
            output.Write(Show());
            string line;
            while ((line = input.ReadLine()) != null && !(line.Trim().Equals("quit", StringComparison.OrdinalIgnoreCase) && Pending == null))
            {
                output.Write(Execute(line));
            }
        }

        public static string Execute(string command)
        {
            var error = Do((command ?? "").Trim());
            WaitIdle();
            return Show(error);
        }

        public static string Show(string error = null) => MainLoop.Instance.Invoke(() => Render(error), Timeout);

        /// <summary>
        /// The number of the first element whose line holds the text.
        /// </summary>
        public static int Find(string text)
        {
            var index = _targets.FindIndex(t => t.Line.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            return index >= 0 ? index + 1 : throw new InvalidOperationException($"No element with \"{text}\" on the screen.");
        }

        /// <summary>
        /// Waits until the UI loop is empty, no HTTP request is out, and the loop has been quiet (longer while async
        /// void methods are still pending, unless they wait for the user); shows the page on top as appearing.
        /// </summary>
        public static void WaitIdle()
        {
            var loop = MainLoop.Instance;
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed < Timeout)
            {
                Thread.Sleep(10);
                if (!loop.IsEmpty || Volatile.Read(ref _requests) > 0 || loop.SinceActivity < 100)
                {
                    continue;
                }
                if (loop.Operations > 0 && Pending == null && loop.SinceActivity < QuietTime.TotalMilliseconds)
                {
                    continue;
                }
                if (!loop.Invoke(Sync, Timeout))
                {
                    return;
                }
            }
        }

        static Question Pending
        {
            get
            {
                lock (_lock)
                {
                    return _questions.FirstOrDefault();
                }
            }
        }

        internal static void Attach()
        {
            if (_attached)
            {
                return;
            }
            _attached = true;
            MessagingCenter.Subscribe<Page, AlertArguments>(_lock, "Xamarin.SendAlert", (page, args) => Add(Alert(args)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(_lock, "Xamarin.ShowActionSheet", (page, args) => Add(Sheet(args)));
            DeviceHost.Output = new NoticeWriter();
            DeviceHost.Ask = Ask;
            DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
        }

        internal static void Notice(string text)
        {
            lock (_lock)
            {
                _notices.Add(text);
            }
        }

        /// <summary>
        /// A numbered notification; transient ones are shown once.
        /// </summary>
        internal static void Notify(string text, Action open, bool transient)
        {
            lock (_lock)
            {
                _notifications.Add(new Target { Line = text, Tap = open, Transient = transient });
            }
        }

        internal static void Crash(Exception e)
        {
            Console.Error.WriteLine(e);
            lock (_lock)
            {
                Errors.Add(e);
            }
            Notice($"!! crash: {e.GetType().Name}: {e.Message}");
        }

        static void Add(Question question)
        {
            lock (_lock)
            {
                _questions.Add(question);
            }
        }

        /// <summary>
        /// A device question (sign-in, picture): blocks the calling worker thread until the user types a line.
        /// </summary>
        static string Ask(string text)
        {
            var answer = new TaskCompletionSource<string>();
            Add(new Question { Text = "?? " + text.Replace("\n", "\n?? "), Answer = line => answer.TrySetResult(line) });
            return answer.Task.Result;
        }

        static Question Alert(AlertArguments args)
        {
            var buttons = args.Accept == null ? $"[{args.Cancel}]" : $"[{args.Accept}] [{args.Cancel}]";
            return new Question
            {
                Text = $"!! {args.Title}\n!! {Flat(args.Message, "\n!! ")}\n!! {buttons} (ok / cancel)",
                Answer = line =>
                {
                    var ok = Is(line, "ok", args.Accept ?? args.Cancel);
                    if (!ok && !Is(line, "cancel", args.Cancel))
                    {
                        return false;
                    }
                    MainLoop.Instance.Post(() => args.SetResult(ok && args.Accept != null));
                    return true;
                }
            };
        }

        static Question Sheet(ActionSheetArguments args)
        {
            var options = new[] { args.Destruction }.Concat(args.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { args.Cancel }).Where(o => o != null).ToList();
            return new Question
            {
                Text = $"?? {args.Title}\n" + string.Join("\n", options.Select((o, i) => $"?? {i + 1}) {o}")),
                Answer = line =>
                {
                    var choice = int.TryParse(line, out var n) && n >= 1 && n <= options.Count ? options[n - 1] : options.FirstOrDefault(o => Is(line, o));
                    if (choice == null && !Is(line, "cancel"))
                    {
                        return false;
                    }
                    MainLoop.Instance.Post(() => args.SetResult(choice ?? args.Cancel));
                    return true;
                }
            };
        }

        /// <summary>
        /// A touch passes through an InputTransparent element to what lies under it, and through all that a layout so
        /// marked holds unless it stops the cascade: such an element gets no number.
        /// </summary>
        static bool PassesThrough(Element element)
        {
            for (var at = element; at != null; at = at.Parent)
            {
                if (at is VisualElement visual && visual.InputTransparent && (at == element || !(at is Layout layout) || layout.CascadeInputTransparent))
                {
                    return true;
                }
            }
            return false;
        }

        static bool Disabled(object element) => element is VisualElement visual ? !visual.IsEnabled : element is MenuItem item && !item.IsEnabled;

        static bool Is(string line, params string[] names) => names.Any(n => n != null && string.Equals(line, n.Trim(), StringComparison.OrdinalIgnoreCase));

        static string Flat(string text, string newLine = " / ") => (text ?? "").Replace("\r", "").Trim('\n').Replace("\n", newLine);

        #region Commands

        static string Do(string line)
        {
            var question = Pending;
            if (question != null)
            {
                if (!question.Answer(line))
                {
                    return "Answer the question first.";
                }
                lock (_lock)
                {
                    _questions.Remove(question);
                }
                return null;
            }
            var words = line.Split(' ', 3);
            var verb = words[0].ToLowerInvariant();
            switch (verb)
            {
                case "":
                case "show":
                    return null;
                case "back":
                    return Post(Back);
                case "scroll":
                    return Post(Scroll);
                case "push":
                    return Push(line.Substring(4));
                case "tap":
                case "type":
                case "pick":
                    if (words.Length < 2 || !int.TryParse(words[1], out var n) || n < 1 || n > _targets.Count)
                    {
                        return $"No element {(words.Length > 1 ? words[1] : "")} on the screen.";
                    }
                    var target = _targets[n - 1];
                    if (Disabled(target.Element))
                    {
                        return $"{n} is disabled.";
                    }
                    var text = words.Length > 2 ? words[2] : "";
                    var action = verb == "tap" ? target.Tap : verb == "type" ? (target.Type == null ? null : () => target.Type(text)) : target.Pick?.Invoke(text);
                    if (action == null)
                    {
                        return target.Pick != null && verb == "pick" ? $"{n} has no item \"{text}\"." : $"{n} can't take '{verb}'.";
                    }
                    lock (_lock)
                    {
                        _notifications.Remove(target);
                    }
                    return Post(action);
                default:
                    return "Commands: tap N, type N text, pick N item, back, scroll, show, push <title> | <message> | <custom data json>, quit.";
            }
        }

        static string Post(Action action)
        {
            MainLoop.Instance.Post(action);
            return null;
        }

        /// <summary>
        /// The hardware back button: the top popup, then the top modal page, then the main page get it.
        /// </summary>
        static void Back()
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                if (!popup.SendBackButtonPressed())
                {
                    PopupNavigation.Instance.RemovePageAsync(popup);
                }
                return;
            }
            var main = Application.Current?.MainPage;
            var modal = main?.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                {
                    main.Navigation.PopModalAsync();
                }
            }
            else if (main != null && !main.SendBackButtonPressed())
            {
                Notice("[back] the app goes to the background");
            }
        }

        /// <summary>
        /// Scrolls each list on the page on top to its end and raises what a phone raises when the last items come
        /// into view: Scrolled, RemainingItemsThresholdReached (when a threshold is set), a ListView's ItemAppearing.
        /// </summary>
        static void Scroll()
        {
            var app = Application.Current;
            var page = (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? (app?.MainPage == null ? null : BasePage(app));
            foreach (var list in page == null ? Enumerable.Empty<Element>() : Lists(page))
            {
                if (list is ItemsView items && !(items is CarouselView))
                {
                    var count = items.ItemsSource?.Cast<object>().Count() ?? 0;
                    if (count == 0)
                    {
                        continue;
                    }
                    // This raises a single Scrolled event that jumps straight to the last item,
                    // where a phone raises many while the list moves, with changing offsets and
                    // indexes.
                    items.SendScrolled(new ItemsViewScrolledEventArgs { VerticalDelta = 1, FirstVisibleItemIndex = count - 1, CenterItemIndex = count - 1, LastVisibleItemIndex = count - 1 });
                    if (items.RemainingItemsThreshold >= 0)
                    {
                        items.SendRemainingItemsThresholdReached();
                    }
                }
                else if (list is ListView listView && ((ITemplatedItemsView<Cell>)listView).TemplatedItems.LastOrDefault() is Cell last)
                {
                    listView.SendCellAppearing(last);
                }
            }
        }

        static IEnumerable<Element> Lists(Element e)
        {
            if (e is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            if (e is ItemsView || e is ListView)
            {
                yield return e;
            }
            foreach (var list in ((IElementController)e).LogicalChildren.ToList().SelectMany(Lists))
            {
                yield return list;
            }
        }

        /// <summary>
        /// A push arrives (PushReceived, on a worker thread) and waits in the notifications until tapped (PushAccepted).
        /// </summary>
        static string Push(string text)
        {
            var manager = Pushwoosh.PushManager.Instance;
            if (manager == null)
            {
                return "No push handler is registered.";
            }
            var parts = text.Split('|', 3).Select(p => p.Trim()).ToArray();
            var notification = new Pushwoosh.PushNotification
            {
                Title = parts[0],
                Message = parts.Length > 1 ? parts[1] : "",
                CustomData = parts.Length > 2 ? parts[2] : null
            };
            notification.Payload = Newtonsoft.Json.JsonConvert.SerializeObject(new { p = Guid.NewGuid().ToString("N"), title = notification.Title, alert = notification.Message, u = notification.CustomData });
            Deliver(() => manager.Receive(notification));
            Notify($"[push] {notification.Title}: {notification.Message}", () => Deliver(() => manager.Accept(notification)), false);
            return null;
        }

        static void Deliver(Action action)
        {
            try
            {
                Task.Run(action).Wait();
            }
            catch (AggregateException e)
            {
                Crash(e.InnerException);
            }
        }

        static void Type(InputView input, BindableProperty property, string text)
        {
            var controller = (IElementController)input;
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            // The whole text is set in one step, and an Entry's Completed or a SearchBar's search
            // is raised every time. On a phone, Text changes with each key, and those events come
            // only when the keyboard's action key is pressed.
            controller.SetValueFromRenderer(property, input.MaxLength >= 0 && text.Length > input.MaxLength ? text.Substring(0, input.MaxLength) : text);
            (input as IEntryController)?.SendCompleted();
            (input as ISearchBarController)?.OnSearchButtonPressed();
            controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            (input as IEditorController)?.SendCompleted();
        }

        #endregion

        #region Pages

        static Page Leaf(Page page)
        {
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                page = container.CurrentPage;
            }
            return page;
        }

        static Page BasePage(Application app) => Leaf(app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage);

        /// <summary>
        /// Every page shown gets the platform (so its alerts are sent); the page on top that is not a popup gets
        /// Appearing, the one it replaced Disappearing (popups are overlays and handle their own).
        /// </summary>
        static bool Sync()
        {
            var app = Application.Current;
            if (app?.MainPage == null)
            {
                return false;
            }
            var roots = new[] { app.MainPage }.Concat(app.MainPage.Navigation.ModalStack).Concat(PopupNavigation.Instance.PopupStack).ToList();
            foreach (var root in roots)
            {
                for (var page = root; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                {
                    page.IsPlatformEnabled = true;
                }
            }
            var top = BasePage(app);
            if (top == _shown)
            {
                return roots.Select(Leaf).Aggregate(false, (found, page) => Follow(page) | found);
            }
            var old = _shown;
            _shown = top;
            old?.SendDisappearing();
            top.SendAppearing();
            return true;
        }

        /// <summary>
        /// A phone's carousel renderer, from the moment it is shown: brings Position to the current item (or the
        /// current item to Position) and then keeps the two in step whenever one is set; Xamarin.Forms raises
        /// PositionChanged / CurrentItemChanged itself. True when a carousel was newly found.
        /// </summary>
        static bool Follow(Element e)
        {
            var found = false;
            if (e is CarouselView carousel && !_followed.TryGetValue(carousel, out _))
            {
                _followed.Add(carousel, carousel);
                carousel.PropertyChanged += (s, a) =>
                {
                    if (a.PropertyName == nameof(CarouselView.Position) || a.PropertyName == nameof(CarouselView.CurrentItem) || a.PropertyName == nameof(CarouselView.ItemsSource))
                    {
                        Step(carousel, a.PropertyName == nameof(CarouselView.Position));
                    }
                };
                Step(carousel, false);
                found = true;
            }
            foreach (var child in ((IElementController)e).LogicalChildren.ToList())
            {
                found |= Follow(child);
            }
            return found;
        }

        static void Step(CarouselView carousel, bool fromPosition)
        {
            var items = carousel.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var index = items.IndexOf(carousel.CurrentItem);
            if ((fromPosition || index < 0) && carousel.Position >= 0 && carousel.Position < items.Count)
            {
                ((IElementController)carousel).SetValueFromRenderer(CarouselView.CurrentItemProperty, items[carousel.Position]);
            }
            else if (index >= 0)
            {
                ((IElementController)carousel).SetValueFromRenderer(CarouselView.PositionProperty, index);
            }
        }

        #endregion

        #region Printing

        /// <summary>
        /// Prints the screen and numbers its elements; notices and passing notifications are shown once (unless not consumed).
        /// </summary>
        static string Render(string error, bool consume = true)
        {
            var painter = new Painter();
            var app = Application.Current;
            if (app?.MainPage == null)
            {
                painter.Text.AppendLine("== (no page) ==");
            }
            else
            {
                var basePage = BasePage(app);
                var page = (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? basePage;
                painter.Text.AppendLine($"== {page.Title} ({page.GetType().Name}){(page is PopupPage ? $" over {basePage.Title} ({basePage.GetType().Name})" : "")} ==");
                if (NavigationPage.GetTitleView(page) is View titleView)
                {
                    painter.Walk(titleView, 0, false);
                }
                foreach (var item in page.ToolbarItems)
                {
                    painter.Line(0, "toolbar: " + (item.Text ?? Painter.Source(item.IconImageSource)), new Target { Element = item, Tap = ((IMenuItemController)item).Activate });
                }
                foreach (var child in ((IElementController)page).LogicalChildren)
                {
                    painter.Walk(child, 0, false);
                }
            }
            lock (_lock)
            {
                foreach (var notification in _notifications.ToList())
                {
                    painter.Line(0, notification.Line, notification);
                    if (notification.Transient && consume)
                    {
                        _notifications.Remove(notification);
                    }
                }
                foreach (var notice in _notices)
                {
                    painter.Text.AppendLine("> " + Flat(notice, "\n> "));
                }
                if (consume)
                {
                    _notices.Clear();
                }
                if (_questions.Count > 0)
                {
                    painter.Text.AppendLine(_questions[0].Text);
                }
            }
            if (error != null)
            {
                painter.Text.AppendLine("(" + error + ")");
            }
            _targets = painter.Targets;
            return painter.Text.ToString();
        }

        /// <summary>
        /// Writes an element tree as lines. Containers with a tap gesture and list items print the texts they hold
        /// in one numbered line; the labels inside are then not printed again ("folded"), other controls are.
        /// </summary>
        sealed class Painter
        {
            public StringBuilder Text { get; } = new StringBuilder();

            public List<Target> Targets { get; } = new List<Target>();

            public void Line(int depth, string text, Target target = null)
            {
                Text.Append(new string(' ', depth * 2));
                if (target != null && PassesThrough(target.Element as Element))
                {
                    target = null;
                }
                if (target != null)
                {
                    Targets.Add(target);
                    target.Line = text;
                    Text.Append($"[{Targets.Count}] ");
                    if (Disabled(target.Element))
                    {
                        text += " (disabled)";
                    }
                }
                Text.AppendLine(text);
            }

            public void Walk(Element e, int depth, bool folded)
            {
                if (e is VisualElement visual && !visual.IsVisible)
                {
                    return;
                }
                var taps = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList() ?? new List<TapGestureRecognizer>();
                var tap = taps.Count == 0 ? null : new Target { Element = e, Tap = () => taps.ForEach(t => t.SendTapped((View)e)) };
                switch (e)
                {
                    case Label label:
                        if (tap != null || !folded && !string.IsNullOrWhiteSpace(LabelText(label)))
                        {
                            Line(depth, LabelText(label), tap);
                        }
                        foreach (var span in label.FormattedText?.Spans.Where(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()) ?? Enumerable.Empty<Span>())
                        {
                            Line(depth + 1, "tap: " + span.Text, new Target { Element = e, Tap = () => span.GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(t => t.SendTapped(label)) });
                        }
                        return;
                    case Entry entry:
                        Line(depth, $"entry \"{entry.Placeholder}\": {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}", new Target { Element = e, Type = t => Screen.Type(entry, Entry.TextProperty, t) });
                        return;
                    case Editor editor:
                        Line(depth, $"editor \"{editor.Placeholder}\": {Flat(editor.Text)}", new Target { Element = e, Type = t => Screen.Type(editor, Editor.TextProperty, t) });
                        return;
                    case SearchBar search:
                        Line(depth, $"search \"{search.Placeholder}\": {search.Text}", new Target { Element = e, Type = t => Screen.Type(search, SearchBar.TextProperty, t) });
                        return;
                    case Button button:
                        Line(depth, "button: " + (button.Text ?? Source(button.ImageSource)), new Target { Element = e, Tap = ((IButtonController)button).SendClicked });
                        return;
                    case ImageButton imageButton:
                        Line(depth, "image button: " + Source(imageButton.Source), new Target { Element = e, Tap = imageButton.SendClicked });
                        return;
                    case Switch toggle:
                        Line(depth, "switch: " + (toggle.IsToggled ? "on" : "off"), new Target { Element = e, Tap = () => Set(toggle, Switch.IsToggledProperty, !toggle.IsToggled) });
                        return;
                    case CheckBox check:
                        Line(depth, "checkbox: " + (check.IsChecked ? "[x]" : "[ ]"), new Target { Element = e, Tap = () => Set(check, CheckBox.IsCheckedProperty, !check.IsChecked) });
                        return;
                    case RadioButton radio:
                        Line(depth, $"radio ({(radio.IsChecked ? "x" : " ")}) {radio.Content}", new Target { Element = e, Tap = () => Set(radio, RadioButton.IsCheckedProperty, true) });
                        return;
                    case Picker picker:
                        Line(depth, $"picker \"{picker.Title}\": {(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "")} (items: {string.Join(" | ", picker.Items)})", new Target
                        {
                            Element = e,
                            Pick = t =>
                            {
                                var index = int.TryParse(t, out var n) && n >= 1 && n <= picker.Items.Count ? n - 1 : picker.Items.ToList().FindIndex(i => Is(t, i));
                                return index < 0 ? null : () => Set(picker, Picker.SelectedIndexProperty, index);
                            }
                        });
                        return;
                    case WebView web:
                        Line(depth, "web: " + (web.Source is UrlWebViewSource url ? url.Url : Flat(System.Text.RegularExpressions.Regex.Replace((web.Source as HtmlWebViewSource)?.Html ?? "", "<style.*?</style>|<[^>]+>", ""))));
                        return;
                    case Xamarin.Forms.Shapes.Ellipse _:
                        Line(depth, "●");
                        return;
                    case ActivityIndicator busy:
                        if (busy.IsRunning)
                        {
                            Line(depth, "(busy)");
                        }
                        return;
                    case ListView list:
                        WalkList(list, depth);
                        return;
                    case ItemsView items:
                        WalkItems(items, depth);
                        return;
                    case TableView table:
                        foreach (var cell in table.Root.SelectMany(s => s).OfType<ViewCell>().Where(c => c.View != null))
                        {
                            Walk(cell.View, depth, folded);
                        }
                        return;
                    case RefreshView refresh when refresh.Command != null:
                        Line(depth, "refresh", new Target { Element = e, Tap = () => Set(refresh, RefreshView.IsRefreshingProperty, true) });
                        break;
                }
                if (tap != null)
                {
                    Line(depth, "tap: " + Summary(e), tap);
                    depth++;
                    folded = true;
                }
                foreach (var child in ((IElementController)e).LogicalChildren)
                {
                    Walk(child, depth, folded);
                }
            }

            void WalkList(ListView list, int depth)
            {
                if (list.HeaderElement != null)
                {
                    Walk(list.HeaderElement, depth, false);
                }
                var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                for (var i = 0; i < cells.Count; i++)
                {
                    if (!list.IsGroupingEnabled)
                    {
                        var index = i;
                        Cell(cells[i], depth, () => list.NotifyRowTapped(index, cells[index]));
                        continue;
                    }
                    Line(depth, "-- " + CellText(cells[i]));
                    var group = cells.GetGroup(i);
                    for (var j = 0; j < group.Count; j++)
                    {
                        int g = i, index = j;
                        Cell(group[j], depth + 1, () => list.NotifyRowTapped(g, index, group[index]));
                    }
                }
                if (list.FooterElement != null)
                {
                    Walk(list.FooterElement, depth, false);
                }
            }

            void Cell(Cell cell, int depth, Action tap)
            {
                var target = new Target { Element = cell, Tap = tap };
                var item = cell.BindingContext != null && cell.BindingContext == (cell.Parent as ListView)?.SelectedItem ? "item*: " : "item: ";
                switch (cell)
                {
                    case ViewCell viewCell when viewCell.View != null:
                        if (viewCell.View.IsVisible)
                        {
                            Line(depth, item + Summary(viewCell.View), target);
                            Walk(viewCell.View, depth + 1, true);
                        }
                        break;
                    default:
                        Line(depth, item + CellText(cell), target);
                        break;
                }
            }

            static string CellText(Cell cell) => cell is TextCell text ? string.Join(" | ", new[] { text.Text, text.Detail }.Where(t => !string.IsNullOrEmpty(t))) : cell is ViewCell view && view.View != null ? Summary(view.View) : "";

            /// <summary>
            /// CollectionView/CarouselView: each item's view made from its template once and kept while the item is
            /// in the same source list; a new ItemsSource makes every row again, as a phone's list does (a carousel
            /// prints only its current item); a tap selects it when the view selects.
            /// </summary>
            void WalkItems(ItemsView items, int depth)
            {
                var structured = items as StructuredItemsView;
                Extra(items, structured?.Header, depth);
                var source = items.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
                if (source.Count == 0)
                {
                    Extra(items, items.EmptyView, depth);
                }
                var realized = _realized.TryGetValue(items, out var known) ? known : null;
                var old = realized?.Item2 ?? new Dictionary<object, View>(ReferenceEqualityComparer.Instance);
                var same = realized != null && ReferenceEquals(realized.Item1, items.ItemsSource);
                var views = new Dictionary<object, View>(ReferenceEqualityComparer.Instance);
                foreach (var item in source.Where(i => i != null && !views.ContainsKey(i)))
                {
                    // Every item in the source gets its view at once here. A phone's
                    // CollectionView builds views only for the items in view and recycles them
                    // while scrolling, so templates here bind to items a phone may not have shown
                    // yet.
                    views[item] = same && old.TryGetValue(item, out var view) ? view : Realize(items, item);
                }
                foreach (var gone in old.Where(o => !views.TryGetValue(o.Key, out var view) || view != o.Value))
                {
                    items.RemoveLogicalChild(gone.Value);
                }
                _realized.AddOrUpdate(items, Tuple.Create((object)items.ItemsSource, views));
                var selectable = items as SelectableItemsView;
                foreach (var item in source.Where(i => i != null && (!(items is CarouselView carousel) || i == carousel.CurrentItem)))
                {
                    var view = views[item];
                    if (!view.IsVisible)
                    {
                        continue;
                    }
                    var selected = selectable != null && (selectable.SelectedItem == item || selectable.SelectedItems?.Contains(item) == true);
                    var target = selectable == null || selectable.SelectionMode == SelectionMode.None ? null : new Target { Element = view, Tap = () => Select(selectable, item) };
                    Line(depth, (selected ? "item*: " : "item: ") + Summary(view), target);
                    Walk(view, depth + 1, true);
                }
                Extra(items, structured?.Footer, depth);
            }

            void Extra(ItemsView items, object extra, int depth)
            {
                if (extra is View view)
                {
                    if (view.Parent == null)
                    {
                        items.AddLogicalChild(view);
                    }
                    Walk(view, depth, false);
                }
                else if (extra is string text)
                {
                    Line(depth, text);
                }
            }

            static View Realize(ItemsView items, object item)
            {
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                var content = template?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item.ToString() };
                view.BindingContext = item;
                items.AddLogicalChild(view);
                return view;
            }

            static void Select(SelectableItemsView items, object item)
            {
                if (items.SelectionMode == SelectionMode.Single)
                {
                    items.SelectedItem = item;
                }
                else if (!items.SelectedItems.Remove(item))
                {
                    items.SelectedItems.Add(item);
                }
            }

            static void Set(BindableObject element, BindableProperty property, object value) => ((IElementController)element).SetValueFromRenderer(property, value);

            static string LabelText(Label label) => Flat(label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text);

            /// <summary>
            /// The texts a container shows (labels, buttons), joined.
            /// </summary>
            static string Summary(Element e)
            {
                var texts = new List<string>();
                void Collect(Element element)
                {
                    if (element is VisualElement visual && !visual.IsVisible)
                    {
                        return;
                    }
                    var text = element is Label label ? LabelText(label) : element is Button button ? button.Text : null;
                    if (!string.IsNullOrWhiteSpace(text))
                    {
                        texts.Add(text.Trim());
                    }
                    if (!(element is ItemsView) && !(element is ListView))
                    {
                        foreach (var child in ((IElementController)element).LogicalChildren)
                        {
                            Collect(child);
                        }
                    }
                }
                Collect(e);
                return texts.Count > 0 ? string.Join(" | ", texts) : (e as Image)?.Source is ImageSource source ? Source(source) : "(no text)";
            }

            public static string Source(ImageSource source)
            {
                switch (source)
                {
                    case FileImageSource file: return file.File;
                    case UriImageSource uri: return uri.Uri?.ToString();
                    case FontImageSource font: return "icon " + string.Concat((font.Glyph ?? "").Select(c => c < 128 ? c.ToString() : $"U+{(int)c:X4}"));
                    default: return source == null ? "(no image)" : "image";
                }
            }
        }

        #endregion

        sealed class Target
        {
            public object Element { get; set; }

            public string Line { get; set; }

            public bool Transient { get; set; }

            public Action Tap { get; set; }

            public Action<string> Type { get; set; }

            public Func<string, Action> Pick { get; set; }
        }

        sealed class Question
        {
            public string Text { get; set; }

            /// <summary>
            /// False when the line is no answer to it.
            /// </summary>
            public Func<string, bool> Answer { get; set; }
        }

        /// <summary>
        /// What the device features write (Xamarin.Essentials' DeviceHost.Output) becomes screen notices, a line each.
        /// </summary>
        sealed class NoticeWriter : TextWriter
        {
            readonly StringBuilder _line = new StringBuilder();

            public override Encoding Encoding => Encoding.UTF8;

            public override void Write(char value)
            {
                lock (_line)
                {
                    if (value == '\n')
                    {
                        Notice(_line.ToString());
                        _line.Clear();
                    }
                    else if (value != '\r')
                    {
                        _line.Append(value);
                    }
                }
            }
        }

        /// <summary>
        /// Counts HttpClient requests in flight (the handler's diagnostic Request/Response events).
        /// </summary>
        sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                {
                    listener.Subscribe(this, name => name == "System.Net.Http.Request" || name == "System.Net.Http.Response");
                }
            }

            public void OnNext(KeyValuePair<string, object> value)
            {
                if (value.Key == "System.Net.Http.Request")
                {
                    Interlocked.Increment(ref _requests);
                }
                else if (value.Key == "System.Net.Http.Response")
                {
                    Interlocked.Decrement(ref _requests);
                }
            }

            public void OnError(Exception error)
            {
            }

            public void OnCompleted()
            {
            }
        }
    }
}
