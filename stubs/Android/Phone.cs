// Stand-in for the phone itself: a plain headless device. It starts the head's main activity as
// Android does, raises Appearing/Disappearing when the page on top changes, shows the page on top
// (and open dialogs and toasts) as a text tree, and takes a user's commands from stdin or from C#.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using FormsApplication = Xamarin.Forms.Application;

namespace Android
{
    public class Phone
    {
        static readonly string[] Shown = { "Text", "Detail", "Title", "Placeholder", "IsChecked", "IsToggled", "Value" };
        static readonly ConditionalWeakTable<object, View> ItemViews = new ConditionalWeakTable<object, View>();

        readonly List<object> dialogs = new List<object>();
        readonly HashSet<Element> watched = new HashSet<Element>();
        List<Page> appeared = new List<Page>();
        int toastsShown;
        string promptText;

        public static Phone Current { get; private set; }
        public MainLoop Loop { get; } = new MainLoop();
        public Activity Activity { get; private set; }
        public FormsApplication App { get; private set; }
        public List<string> Toasts { get; } = new List<string>();

        static Phone()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Phone), Page.AlertSignalName, (p, a) => Current?.Open(a));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(Phone), Page.ActionSheetSignalName, (p, a) => Current?.Open(a));
            MessagingCenter.Subscribe<Page, PromptArguments>(typeof(Phone), Page.PromptSignalName, (p, a) => Current?.Open(a));
        }

        Phone()
        {
            Loop.AfterWork = SyncAppearing;
            Loop.WaitsForUser = () => dialogs.Count > 0;
        }

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono Mono.Android.exe <head assembly>");
                return 2;
            }
            var phone = Start(Assembly.LoadFrom(Path.GetFullPath(args[0])));
            Console.WriteLine(phone.Screen);
            string line;
            while (!phone.Loop.Ended && (line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                Console.WriteLine("> " + line.Trim());
                try { Console.WriteLine(phone.Run(line)); }
                catch (Exception e) when (e is ArgumentException || e is FormatException) { Console.WriteLine("?? " + e.Message); }
                catch (Exception e) { Console.WriteLine("!! " + e); }
            }
            return 0;
        }

        public static Phone Start(Assembly head) =>
            Start(head.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));

        // Creates the activity, then OnCreate(null) and OnStart on the main loop, and runs until idle.
        public static Phone Start(Type activityType)
        {
            var phone = Current = new Phone();
            phone.Do(() =>
            {
                phone.Activity = (Activity)Activator.CreateInstance(activityType);
                phone.Activity.Create(null);
                phone.Activity.Start();
            });
            return phone;
        }

        internal void Load(FormsApplication app)
        {
            App = app;
            Watch(app);
            app.ModalPushed += (s, e) => SyncAppearing();
            app.ModalPopped += (s, e) => SyncAppearing();
        }

        // The page on top changes when a MainPage, CurrentPage or Detail changes.
        void Watch(Element element)
        {
            if (watched.Add(element))
                element.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == "MainPage" || e.PropertyName == "CurrentPage" || e.PropertyName == "Detail") SyncAppearing();
                };
        }

        internal void ShowToast(string text) { lock (Toasts) Toasts.Add(text); }
        void Open(object dialog) { lock (dialogs) dialogs.Add(dialog); }

        // One command line: show, tap, type, enter, item, swipe, back, open, wait, quit. Returns the screen.
        public string Run(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            var pair = rest.Split(new[] { ' ' }, 2);
            var row = (pair.Length > 1 ? pair[1] : "").Split(new[] { ' ' }, 2);
            switch (words[0])
            {
                case "show": Loop.RunUntilIdle(); break;
                case "tap": Tap(rest); break;
                case "type": TypeText(pair[0], pair.Length > 1 ? pair[1] : ""); break;
                case "enter": Enter(rest); break;
                case "item": Item(pair[0], int.Parse(row[0]), row.Length > 1 ? row[1].Trim() : null); break;
                case "swipe": Swipe(pair[0], int.Parse(row[0])); break;
                case "back": Back(); break;
                case "open": OpenLink(rest); break;
                case "wait": Loop.RunFor(TimeSpan.FromSeconds(double.Parse(rest))); break;
                case "quit": Quit(); break;
                default: throw new ArgumentException("commands: show, tap, type, enter, item, swipe, back, open, wait, quit");
            }
            return Screen;
        }

        public void RunUntilIdle() => Loop.RunUntilIdle();
        public bool WaitUntil(Func<bool> condition, TimeSpan timeout) => Loop.WaitUntil(condition, timeout);
        public bool WaitForText(string text, TimeSpan timeout) => Loop.WaitUntil(() => Screen.Contains(text), timeout);
        public void Back() => Do(() => Activity.OnBackPressed());
        public void OpenLink(string uri) => Do(() => App.SendOnAppLinkRequestReceived(new Uri(uri)));
        public void Quit() => Loop.End();

        void Do(Action action)
        {
            Loop.Post(action);
            Loop.RunUntilIdle();
        }

        // A button, a view with a tap gesture (or one inside it), a check box or switch, a list row,
        // a toolbar item, a tab, or a button of the open dialog. Of several views that the target
        // names, the first that does something when tapped; "<target> <n>" taps the n-th of them.
        public void Tap(string target) => Do(() =>
        {
            if (dialogs.Count > 0) { Answer(target); return; }
            var tool = Chain().SelectMany(p => p.ToolbarItems).FirstOrDefault(t => t.Text == target);
            var tab = Chain().OfType<MultiPage<Page>>().FirstOrDefault(m => m.Children.Any(c => c.Title == target));
            var found = Matches(TopPage, target);
            var last = target.LastIndexOf(' ');
            if (!found.Any() && last > 0 && int.TryParse(target.Substring(last + 1), out var n) && n > 0)
                found = Matches(TopPage, target.Substring(0, last)).Skip(n - 1).Take(1);
            var none = !found.Any();
            if (none && tool != null) ((IMenuItemController)tool).Activate();
            else if (none && tab != null) tab.CurrentPage = tab.Children.First(c => c.Title == target);
            else Activate(found, target);
        });

        // Sets an enabled entry's text, or a slider's or rating's value.
        public void TypeText(string target, string text) => Do(() =>
        {
            if (dialogs.LastOrDefault() is PromptArguments) { promptText = text; return; }
            var element = Find(target);
            for (var e = element; e != null && !(e is Page); e = e.Parent)
                if (e is VisualElement visual && !visual.IsEnabled) throw new ArgumentException($"'{target}' is disabled");
            var property = element.GetType().GetProperty("Text", typeof(string));
            var value = element.GetType().GetProperty("Value", typeof(double));
            if (property?.CanWrite == true) property.SetValue(element, text);
            else if (value?.CanWrite == true) value.SetValue(element, double.Parse(text, CultureInfo.InvariantCulture));
            else throw new ArgumentException($"'{target}' takes no text");
        });

        public void Enter(string target) => Do(() =>
        {
            var element = Find(target);
            if (element is IEntryController entry) entry.SendCompleted();
            else if (element is ISearchBarController search) search.OnSearchButtonPressed();
            else throw new ArgumentException($"'{target}' is no entry");
        });

        // Picks item `index` in a Picker, or taps row `index` of a list (the first list in the view
        // that the target names, if it is none): the row as the list takes a tap (a ListView's row, a
        // CollectionView's selection, an SfListView's item) or else the row's own view, such as a
        // carousel's slide; or, given `inside`, the view in that row that it names, as tap does.
        public void Item(string target, int index, string inside = null) => Do(() =>
        {
            var list = FindList(target);
            if (list is Picker picker && inside == null)
            {
                picker.SelectedIndex = index < picker.Items.Count ? index : throw new ArgumentException($"'{target}' has no item {index}");
                return;
            }
            var row = Rows(list).ElementAtOrDefault(index) ?? throw new ArgumentException($"'{target}' has no item {index}");
            if (inside != null) Activate(Matches(row, inside), inside);
            else if (!TapRow(list, row)) Activate(new[] { row }, target);
        });

        // Swipes row `index` of a list that allows it, which then shows its swipe view there.
        public void Swipe(string target, int index) => Do(() =>
        {
            var list = FindList(target);
            var swipe = list.GetType().GetMethod("SwipeItem", new[] { typeof(int) }) ?? throw new ArgumentException($"'{target}' can't be swiped");
            if (Rows(list).Count <= index) throw new ArgumentException($"'{target}' has no item {index}");
            swipe.Invoke(list, new object[] { index });
        });

        Element FindList(string target)
        {
            var found = Find(target);
            return Walk(found, 0, null).Select(x => x.Element).FirstOrDefault(e => e is Picker || Items(e) != null)
                ?? throw new ArgumentException($"'{target}' is no list");
        }

        // Taps the first of the views that does something when tapped: a view's ancestors take the tap
        // up to the first that handles it.
        void Activate(IEnumerable<Element> found, string target)
        {
            string error = null;
            foreach (var element in found)
            {
                var answer = Activate(element, target);
                if (answer == null) return;
                error = error ?? answer;
            }
            throw new ArgumentException(error ?? $"no '{target}' on the screen");
        }

        // Null when the tap did something, else why not.
        string Activate(Element element, string target)
        {
            for (var e = element; e != null && !(e is Page); e = e.Parent)
            {
                if (e is VisualElement visual && !visual.IsEnabled) return $"'{target}' is disabled";
                if (e is IButtonController button) { button.SendClicked(); return null; }
                var taps = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (taps?.Count > 0) { taps.ForEach(t => t.SendTapped((View)e)); return null; }
                if (e.Parent != null && TapRow(e.Parent, e)) return null;
                foreach (var name in new[] { "IsChecked", "IsToggled" })
                {
                    var property = e.GetType().GetProperty(name, typeof(bool));
                    if (property?.CanWrite != true) continue;
                    property.SetValue(e, e.GetType().Name.Contains("Radio") || !(bool)property.GetValue(e));
                    return null;
                }
            }
            return $"'{target}' does nothing when tapped";
        }

        // A tap on a row as its list takes it: a ListView's row tap, a CollectionView's selection or
        // TapItem(int) on any other list view. False when the list takes none.
        static bool TapRow(Element list, Element row)
        {
            var index = Rows(list).IndexOf(row);
            if (index < 0) return false;
            var tapItem = list.GetType().GetMethod("TapItem", new[] { typeof(int) });
            if (list is ListView listView) listView.NotifyRowTapped(index, (Cell)row);
            else if (list is SelectableItemsView items && items.SelectionMode != SelectionMode.None) items.SelectedItem = row.BindingContext;
            else if (tapItem != null) tapItem.Invoke(list, new object[] { index });
            else return false;
            return true;
        }

        void Answer(string text)
        {
            var dialog = dialogs.Last();
            var found = true;
            if (dialog is AlertArguments alert && (text == alert.Accept || text == alert.Cancel))
                alert.SetResult(text == alert.Accept);
            else if (dialog is ActionSheetArguments sheet && (sheet.Buttons.Contains(text) || text == sheet.Cancel || text == sheet.Destruction))
                sheet.SetResult(text);
            else if (dialog is PromptArguments prompt && (text == prompt.Accept || text == prompt.Cancel))
                prompt.SetResult(text == prompt.Accept ? promptText ?? prompt.InitialValue ?? "" : null);
            else found = false;
            if (!found) throw new ArgumentException($"the dialog has no '{text}' button");
            lock (dialogs) dialogs.Remove(dialog);
            promptText = null;
        }

        internal bool SendBackPressed()
        {
            var modals = App?.NavigationProxy.ModalStack;
            var top = modals?.LastOrDefault() ?? App?.MainPage;
            if (top == null) return false;
            if (top.SendBackButtonPressed()) return true;
            if (modals.Count == 0) return false;
            App.NavigationProxy.PopModalAsync();
            return true;
        }

        // The pages shown: the top modal page (else MainPage) and the current page of each container in it.
        List<Page> Chain()
        {
            var chain = new List<Page>();
            for (var page = App?.NavigationProxy.ModalStack.LastOrDefault() ?? App?.MainPage; page != null && !chain.Contains(page);)
            {
                chain.Add(page);
                page = (page as IPageContainer<Page>)?.CurrentPage ?? (page as FlyoutPage)?.Detail;
            }
            return chain;
        }

        // As on a phone: the pages that leave the screen disappear, the ones that come appear.
        void SyncAppearing()
        {
            if (App == null) return;
            var now = Chain();
            now.ForEach(Watch);
            var gone = appeared.Except(now).Reverse().ToList();
            var come = now.Except(appeared).ToList();
            appeared = now;
            gone.ForEach(p => p.SendDisappearing());
            come.ForEach(p => { p.IsPlatformEnabled = true; p.SendAppearing(); });
        }

        // A popup (Rg.Plugins.Popup's PopupNavigation, when the app has it) is drawn over the pages.
        static object PopupNavigation() => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("Rg.Plugins.Popup.Services.PopupNavigation"))
            .FirstOrDefault(t => t != null)?.GetProperty("Instance")?.GetValue(null);

        static Page Popup()
        {
            var navigation = PopupNavigation();
            var stack = navigation?.GetType().GetInterfaces().Concat(new[] { navigation.GetType() })
                .Select(t => t.GetProperty("PopupStack")).FirstOrDefault(p => p != null)?.GetValue(navigation) as IEnumerable;
            return stack?.OfType<Page>().LastOrDefault();
        }

        public Page TopPage => Popup() ?? Chain().LastOrDefault();

        // Finds a visible element on the top page by x:Name, then by its text, placeholder or title,
        // then by its image.
        public Element Find(string target) =>
            Matches(TopPage, target).FirstOrDefault() ?? throw new ArgumentException($"no '{target}' on the screen");

        // The visible elements under root that the target names, in the order Find takes them; the
        // later kinds of match are only looked for when the earlier ones are used up.
        static IEnumerable<Element> Matches(Element root, string target)
        {
            var all = Walk(root, 0, null).Select(x => x.Element).ToList();
            var names = Names(all);
            return all.Where(e => names.TryGetValue(e, out var n) && n == target)
                .Concat(all.Where(e => new[] { "Text", "Placeholder", "Title" }.Any(p => Value(e, p) as string == target)))
                .Concat(all.Where(e => string.Equals((Value(e, "Text") as string)?.Trim(), target, StringComparison.OrdinalIgnoreCase)))
                .Concat(all.Where(e => Image(e) == target)).Distinct();
        }

        public string Screen
        {
            get
            {
                var text = new StringBuilder();
                if (Loop.Ended) return "(the app is closed)";
                var chain = Chain();
                var top = TopPage;
                text.AppendLine("== " + string.Join(" > ", chain.Select(p => p.GetType().Name)) + (top == chain.LastOrDefault() ? "" : " + " + top.GetType().Name));
                foreach (var multi in chain.OfType<MultiPage<Page>>())
                    text.AppendLine("tabs: " + string.Join(" ", multi.Children.Select(c => (c == multi.CurrentPage ? "[*" : "[") + c.Title + "]")));
                var tools = chain.SelectMany(p => p.ToolbarItems).Select(t => "[" + t.Text + "]").ToList();
                if (tools.Count > 0) text.AppendLine("toolbar: " + string.Join(" ", tools));
                var rows = Walk(top, 0, null).ToList();
                var names = Names(rows.Select(r => r.Element));
                foreach (var (element, depth, row) in rows)
                    text.Append(' ', depth * 2).AppendLine(Describe(element, row, names));
                lock (dialogs) dialogs.ForEach(d => text.AppendLine(Describe(d)));
                lock (Toasts)
                {
                    Toasts.Skip(toastsShown).ToList().ForEach(t => text.AppendLine("toast: " + t));
                    toastsShown = Toasts.Count;
                }
                return text.ToString().TrimEnd();
            }
        }

        string Describe(object dialog)
        {
            switch (dialog)
            {
                case AlertArguments a: return $"dialog: \"{a.Title}\" \"{a.Message}\" " + Buttons(a.Accept, a.Cancel);
                case ActionSheetArguments s: return $"dialog: \"{s.Title}\" " + Buttons(s.Buttons.Concat(new[] { s.Destruction, s.Cancel }).ToArray());
                case PromptArguments p: return $"dialog: \"{p.Title}\" \"{p.Message}\" Placeholder=\"{p.Placeholder}\" Text=\"{promptText}\" " + Buttons(p.Accept, p.Cancel);
                default: return "dialog";
            }
        }

        static string Buttons(params string[] texts) => string.Join(" ", texts.Where(t => t != null).Select(t => "[" + t + "]"));

        static string Describe(Element element, int? row, Dictionary<Element, string> names)
        {
            var text = new StringBuilder(row == null ? "" : $"[{row}] ").Append(element.GetType().Name);
            if (names.TryGetValue(element, out var name)) text.Append(" #").Append(name);
            foreach (var property in Shown)
            {
                var value = Value(element, property);
                if (property == "Text" && value == null && element is Label label) value = label.FormattedText?.ToString();
                if (value is string s) text.Append($" {property}=\"{s.Replace("\n", "\\n")}\"");
                else if (value != null) text.Append($" {property}={value}");
            }
            if (Image(element) is string image && image.Length > 0) text.Append($" Image=\"{image}\"");
            if (element is WebView web && web.Source is HtmlWebViewSource html) text.Append($" Html=\"{html.Html?.Replace("\n", "\\n")}\"");
            if (element is WebView webView && webView.Source is UrlWebViewSource url) text.Append($" Url=\"{url.Url}\"");
            if (element is Picker picker && picker.SelectedItem != null) text.Append($" SelectedItem=\"{picker.SelectedItem}\"");
            if (element is VisualElement visual && !visual.IsEnabled) text.Append(" disabled");
            if (element is Page page && page.IsBusy) text.Append(" busy");
            return text.ToString();
        }

        static object Value(object target, string property)
        {
            try { return target.GetType().GetProperties().FirstOrDefault(p => p.Name == property && p.GetIndexParameters().Length == 0)?.GetValue(target); }
            catch (TargetInvocationException) { return null; }
        }

        // The image a view shows: its file, its address or its font glyph, where an icon font's own
        // character is written U+XXXX.
        static string Image(Element element)
        {
            switch (Value(element, "Source"))
            {
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case FontImageSource font: return string.Concat((font.Glyph ?? "").Select(c =>
                    char.GetUnicodeCategory(c) == UnicodeCategory.PrivateUse ? $"U+{(int)c:X4}" : c.ToString()));
                default: return null;
            }
        }

        // The items of a list: an items view's ItemsSource or a layout's BindableLayout items.
        static List<object> Items(Element element) =>
            ((Value(element, "ItemsSource") ?? BindableLayout.GetItemsSource(element)) as IEnumerable)?.Cast<object>().ToList();

        // A list's shown rows in order: its children that stand for one of its items.
        static List<Element> Rows(Element list)
        {
            var items = Items(list);
            return items == null ? new List<Element>() : Children(list).Where(c => items.Contains(c.BindingContext)).ToList();
        }

        // The visible elements under root in order, with their depth and, for a list's rows, their
        // index among its shown rows.
        static IEnumerable<(Element Element, int Depth, int? Row)> Walk(Element root, int depth, int? row)
        {
            if (root == null || root is VisualElement v && !v.IsVisible) yield break;
            yield return (root, depth, row);
            var rows = Rows(root);
            foreach (var child in Children(root))
            {
                var index = rows.IndexOf(child);
                foreach (var x in Walk(child, depth + 1, index >= 0 ? index : (int?)null))
                    yield return x;
            }
        }

        static IEnumerable<Element> Children(Element element)
        {
            IEnumerable<Element> logical = ((IElementController)element).LogicalChildren;
            if (element is ListView list)
                return ((ITemplatedItemsView<Cell>)list).TemplatedItems.Cast<Element>().Concat(logical.Where(e => !(e is Cell))).ToList();
            if (element is ItemsView items && items.ItemTemplate != null && items.ItemsSource != null)
                return items.ItemsSource.Cast<object>().Select(item => ItemViews.GetValue(item, _ =>
                {
                    var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                    var view = (View)template.CreateContent();
                    view.BindingContext = item;
                    items.AddLogicalChild(view);
                    return view;
                })).ToList();
            return logical.ToList();
        }

        // x:Name: the fields of the pages and of the app's own views (ContentViews) that hold an element.
        static Dictionary<Element, string> Names(IEnumerable<Element> elements)
        {
            var names = new Dictionary<Element, string>();
            foreach (var owner in elements)
                for (var type = owner.GetType(); type != null && type.Assembly != typeof(Element).Assembly; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!field.Name.StartsWith("<") && field.GetValue(owner) is Element e && e != owner && !names.ContainsKey(e))
                            names[e] = field.Name;
            return names;
        }
    }
}
